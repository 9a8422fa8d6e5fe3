using System;
using System.Text;
using BELVIVEL.Common.Security;
using Xunit;

namespace SelvaRa.Tests
{
    public class SecurityTests
    {
        static string B64(string s)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(s));
        }

        [Fact]
        public void ValidateK_NoKeyForThisMachineLeavesTheTrial()
        {
            // Key lists made here: another product, a short line and another machine's ids.
            string list = "1;Cty;MCBANKPACK;" + B64("DISK1,CPU1,MAC1,") + ";2020\n"
                + "1;Cty;OTHER;" + B64(KeyManager.GetID()) + ";2020\n"
                + "1;Cty;MCBANKPACK\n";
            // None of the three lines pairs this product with this machine's ids, so the result is
            // 0, as it is for an empty list.
            Assert.Equal(0, KeyManager.ValidateK(list, "MCBANKPACK"));
            Assert.Equal(0, KeyManager.ValidateK("", "MCBANKPACK"));
        }

        [Fact]
        public void ValidateK_RevokedLineForThisMachineRefuses()
        {
            // GetID is Base64. The line is built from its decoded text with the spaces removed.
            string id = Encoding.ASCII.GetString(Convert.FromBase64String(KeyManager.GetID())).Replace(" ", "");
            string list = "1;Cty;mcbankpack;" + B64(id) + ";X";
            // The line's product is in lower case and still matches; its X field gives -1.
            Assert.Equal(-1, KeyManager.ValidateK(list, "MCBANKPACK"));
            // MCBANKPACKWEB starts with the line's product yet does not match it, so the name must
            // match in full.
            Assert.Equal(0, KeyManager.ValidateK(list, "MCBANKPACKWEB"));
        }
    }
}
