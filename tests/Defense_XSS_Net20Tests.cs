/*
 * Checks XSSHtmlEncode_20 in its default mode, in modes 1 and 2 and on null, and checks its
 * DataTable variant encoding string cells in place.
 */
using System.Data;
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
            // Default mode expects named entities for the brackets and a hexadecimal reference for
            // the non-ASCII character.
            Assert.Equal("&lt;b&gt;&#x4E2D;", Defense_XSS_Net20.XSSHtmlEncode_20("<b>中"));
            // Mode 2 expects the input back unchanged.
            Assert.Equal("<b>", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 2));
            Assert.Null(Defense_XSS_Net20.XSSHtmlEncode_20(null));
        }

        [Fact]
        public void Way1_InsideAndOutsideRequest()
        {
            Assert.Equal("&lt;b&gt;", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 1));
            // A current HttpContext is set so that the repeat call runs as if inside a request,
            // and it expects the same output.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            Assert.Equal("&lt;b&gt;", Defense_XSS_Net20.XSSHtmlEncode_20("<b>", 1));
        }

        [Fact]
        public void DT_EncodesStringCells()
        {
            DataTable tmpDT = new DataTable();
            tmpDT.Columns.Add("Name", typeof(string));
            tmpDT.Columns.Add("Age", typeof(int));
            tmpDT.Columns.Add("Full", typeof(string), "Name + '!'");
            tmpDT.Rows.Add("<b>Tom</b>", 1);
            tmpDT.Rows.Add(null, 2);
            tmpDT.Rows.Add("a&b", 3);
            Assert.Same(tmpDT, Defense_XSS_Net20.XSSHtmlEncode_20_DT(tmpDT));
            Assert.Equal("&lt;b&gt;Tom&lt;/b&gt;", tmpDT.Rows[0][0]);
            Assert.Equal(System.DBNull.Value, tmpDT.Rows[1][0]);
            Assert.Equal(1, tmpDT.Rows[0][1]);
            // Full is an expression column, so it is recomputed from the encoded Name.
            Assert.Equal("a&amp;b!", tmpDT.Rows[2][2]);
        }
    }
}
