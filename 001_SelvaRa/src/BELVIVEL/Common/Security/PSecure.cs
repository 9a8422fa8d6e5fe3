/*
 * Reads a serial number from a hardware dongle through the native SDX.dll and matches it against
 * the fourth field of license records. ReadSecure finds the device, opens it, closes it and
 * returns the serial as uppercase hex. ValidateK compares that text with each record for the
 * requested product and returns -1, 1 or 0.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security;
using System.Runtime.InteropServices;
using System.Security.Policy;

namespace BELVIVEL.Common.Security
{
    class PSecure
    {
        [DllImport("SDX.dll")]
        private static extern int SDX_Find();
        [DllImport("SDX.dll")]
        private static extern int SDX_Open(int mode, int uid, ref int hid);
        [DllImport("SDX.dll")]
        private static extern void SDX_Close(int handle);

        internal static string ReadSecure()
        {
            // connect SDX
            int retcode = SDX_Find();

            if (retcode > 0)
            {
                int appid = 0; // dongle application id placeholder
                int sn = 0;

                // The value SDX_Open returns is the handle passed to SDX_Close, and the serial
                // arrives through sn; a zero serial counts as no dongle.
                retcode = SDX_Open(1,
                    appid,
                    ref sn);

                if (sn != 0)
                {
                    SDX_Close(retcode);
                    return sn.ToString("x").ToUpper();
                }

                // disconnect SDX
                SDX_Close(retcode);
            }

            // Returned when no device or no serial is found. It is a one-character NUL string,
            // which a normal hex field does not equal.
            return "\0";
        }

        internal static int ValidateK(string p, string lstK)
        {
            string[] lstKey = lstK.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Kept if ReadSecure throws, e.g. when SDX.dll cannot be loaded. Records are split on
            // newlines, so no field can equal it and the result is 0.
            string sn = "\n";
            try { sn = ReadSecure(); }
            catch { }

            foreach (string k in lstKey)
            {
                string[] strRet = k.Split(';');
                try
                {
                    // Field 3 is compared untrimmed but ignoring case. An X record with the dongle
                    // serial returns -1 before the general match returns 1, and an exception in
                    // one record only skips that record.
                    if (strRet.Length >= 5 && strRet[2].ToUpper().Trim() == p.ToUpper())
                    {
                        // check special key
                        if (strRet[strRet.Length - 1].ToUpper().Trim() == "X" && strRet[3].ToUpper().Equals(sn.ToUpper()))
                            return -1;

                        if (strRet[3].ToUpper().Equals(sn.ToUpper()))
                        {
                            return 1;
                        }
                    }
                }
                catch
                {
                }
            }

            return 0;
        }
    }
}
