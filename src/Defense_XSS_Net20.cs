/*
 * HTML-encodes either a single value or every plain string cell of a DataTable, with an integer
 * mode choosing the encoder: 0 uses the AntiXSS Encoder and 1 uses HttpUtility. The table method
 * passes each cell to the single-value method with the same mode, so both read the mode the same
 * way.
 */
using Microsoft.Security.Application;
using System.Data;
using System.Web;

namespace InformationSecurityDefenseFramework20
{
    /// <summary>
    /// 防止XSS，包含了html编码,_20表示winform或者控制台程序可以调用
    /// </summary>
    public static class Defense_XSS_Net20
    {
        /// <summary>
        /// 可以使用Encoder.HtmlEncode或者HttpUtility.HtmlEncode方法，将字符串进行编码
        /// </summary>
        public static string XSSHtmlEncode_20(object tmpString, int tmpReturnWay = 0)
        {
            string result = "";

            if (tmpString != null)
            {
                try
                {
                    switch (tmpReturnWay)
                    {
                        case 0: //微软-AntiXSS
                            result = Encoder.HtmlEncode(tmpString.ToString());
                            break;
                        case 1: //.net自带
                            result = HttpUtility.HtmlEncode(tmpString.ToString());
                            break;
                        default:
                            // Any other mode returns the text unencoded, so mode 2 on "<b>" gives
                            // back "<b>".
                            result = tmpString.ToString();
                            break;
                    }
                }
                catch
                {
                    // An exception during encoding yields an empty string, unlike a null input,
                    // which yields null.
                    return "";
                }
            }
            else
            {
                return null;
            }


            return result;
        }

        /// <summary>
        /// 按编码方式处理DataTable，将其中的字符串逐个进行编码
        /// </summary>
        public static DataTable XSSHtmlEncode_20_DT(DataTable tmpDT, int tmpReturnWay = 0)
        {
            if (tmpDT != null)
            {
                try
                {
                    switch (tmpReturnWay)
                    {
                        case 0: //微软-AntiXSS
                        case 1: //.net自带
                            // Rows are changed in place, and the same table instance is returned.
                            foreach (DataRow tmpRow in tmpDT.Rows)
                            {
                                foreach (DataColumn tmpColumn in tmpDT.Columns)
                                {
                                    // Only string cells in columns without an Expression are
                                    // encoded, so DBNull, numbers and computed columns are
                                    // skipped.
                                    if (tmpRow[tmpColumn] is string && string.IsNullOrEmpty(tmpColumn.Expression))
                                    {
                                        tmpRow[tmpColumn] = XSSHtmlEncode_20(tmpRow[tmpColumn], tmpReturnWay);
                                    }
                                }
                            }
                            break;
                        default:
                            return tmpDT;
                    }
                }
                catch
                {
                    // If an exception occurs partway through, the rows already encoded stay
                    // encoded.
                    return tmpDT;
                }
            }
            else
            {
                return null;
            }

            return tmpDT;
        }
    }
}
