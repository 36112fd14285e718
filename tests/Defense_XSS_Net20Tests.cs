using System.IO;
using System.Web;
using InformationSecurityDefenseFramework20;
using Xunit;

namespace Tests
{
    public class Defense_XSS_Net20Tests
    {
        [Fact]
        public void Way0_AntiXSS()
        {
            Assert.Equal("&lt;b&gt;&#x4E2D;", Defense_XSS_Net20.XSSHtmlEncode_20("<b>中"));
            Assert.Equal("<b>", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 2));
            Assert.Null(Defense_XSS_Net20.XSSHtmlEncode_20(null));
        }

        [Fact]
        public void Way1_InsideAndOutsideRequest()
        {
            Assert.Equal("", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 1));
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            Assert.Equal("&lt;b&gt;", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 1));
        }
    }
}
