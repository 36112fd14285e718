// 替身：微软AntiXSS包在这里没有，只写被调用的Encoder.HtmlEncode，交给System.Text.Encodings.Web编码
using System.Text.Encodings.Web;

namespace Microsoft.Security.Application
{
    public static class Encoder
    {
        public static string HtmlEncode(string tmpInput)
        {
            return HtmlEncoder.Default.Encode(tmpInput);
        }
    }
}
