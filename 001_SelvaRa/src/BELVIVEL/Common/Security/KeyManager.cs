/*
 * Builds a machine fingerprint from WMI and checks license key text against it. AQManager joins
 * the first readable disk serial, the first processor ID and the MAC addresses of physical
 * adapters, each followed by a comma, then Base64-encodes the ASCII text. KeyManager.GetID wraps
 * that and yields an empty string on any failure. CheckKey and ValidateK decode the fingerprint
 * again and search key text for its comma-separated parts; CheckKey stores its result in the
 * static _pb that PB returns, so PB reflects only the latest call.
 */
using System;
using System.Management;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security;
using System.Security.Policy;

namespace BELVIVEL.Common.Security
{
    class AQManager
    {

        /// <summary>
        /// Returns the named property of the first WMI instance whose value can be read, trimmed
        /// and followed by a comma. An instance whose value is null throws in ToString, is skipped
        /// by the empty catch, and the next instance is tried. Returns an empty string when no
        /// instance yields a value, so that part simply drops out of the fingerprint.
        /// </summary>
        private static string GetDevID(string Class, string prop)
        {
            ManagementClass mc = new ManagementClass(Class);
            ManagementObjectCollection moc = mc.GetInstances();

            foreach (ManagementObject mo in moc)
            {
                try
                {
                    object devid = mo.GetPropertyValue(prop);

                    return devid.ToString().Trim() + ",";
                }
                catch
                {
                }

            }
            return "";
        }


        private static string GetCpuID()
        {
            return GetDevID("Win32_Processor", "ProcessorId");
        }

        private static string Salt
        {
            get
            {
                return Int64.MaxValue.ToString("X");
            }
        }

        /// <summary>
        /// Appends the MAC of every physical adapter with a comma and strips colons, so adapters
        /// AA:BB:CC:DD:EE:FF and 11:22:33:44:55:66 give "AABBCCDDEEFF,112233445566,". Adapters
        /// without a MAC add nothing.
        /// </summary>
        private static string GetMacID()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapter");
            ManagementObjectCollection moc = mc.GetInstances();
             
            string mac = "";
            foreach (ManagementObject mo in moc)
            {
                bool isPyhsic = (bool)mo.GetPropertyValue("PhysicalAdapter");
                if (isPyhsic)
                {
                    object MacObj = mo.GetPropertyValue("MacAddress");

                    mac += ( MacObj==null ? "" : MacObj.ToString() + ",");
                }
            }
            mac = mac.Replace(":", "");

            return mac;

        }


        public static string GetID()
        {
            // The order is disk, CPU, MAC. The comma each part carries lets callers split the
            // decoded text back into separate IDs, e.g. "D1,C1,AABBCCDDEEFF,".
            string id = GetDevID("Win32_DiskDrive", "SerialNumber")
                + GetCpuID()
                    + GetMacID();
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(id.ToCharArray()));
        }
    }

    public class KeyManager
    {

        [Serializable]
        public class ProductInfo
        {
            public string Customer { get; set; }
            public string Product { get; set; }
            public string ID { get; set; }
        }

        private static string _pb;

        /// <summary>
        /// Decodes Base64 to ASCII; malformed input yields an empty string instead of throwing,
        /// which then matches no key.
        /// </summary>
        private static string decode(string encoded)
        {
            byte[] data;
            string s;

            try
            {
                data = Convert.FromBase64String(encoded);
                s = Encoding.ASCII.GetString(data);
            }
            catch
            {
                s = "";
            }
            return s;
        }

        public static string GetID()
        {
            string id;
            try
            {
                id = AQManager.GetID();
            }
            catch
            {
                id = "";
            }
            return id;
        }

        public static string PB
        {
            get { return KeyManager._pb; }
        }

        /// <summary>
        /// Lowercases madv, keeps the first device ID found in any key (or null) in _pb, and
        /// returns it.
        /// </summary>
        public static string CheckKey(string madv, string key)
        {
            madv = madv.ToLower();
            _pb = _CheckKey(madv, key);
            return _pb;
        }

        private static string E(string key)
        {
            return decode(key);
        }

        private static string D(string key)
        {
            return decode(key);
        }

        /// <summary>
        /// Skips the key's first character and returns the first device ID, in disk, CPU, MAC
        /// order, that occurs anywhere in the rest. For key "Xabc,def" and id "abc,q1," the
        /// remainder "abc,def" contains "abc", so "abc" is returned. Returns null if none occur.
        /// </summary>
        private static string V(string dv, string key, string id)
        {
            string rn = key.Substring(1);

            string[] devid = id.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string oneid in devid)
            {
                if (rn.Contains(oneid)) return oneid;
            }

            return null;
        }

        /// <summary>
        /// Scans newline-separated records of at least five semicolon-separated fields whose third
        /// field, trimmed, equals proName ignoring case; the fourth field is the Base64 key. A
        /// record whose last field is X returns -1 when its decoded key, spaces removed, equals the
        /// whole fingerprint including its trailing comma; other X records are skipped. Any other
        /// matching record returns 1 once its key contains at least two of the machine's IDs,
        /// counted afresh per record. So key "D1,C1" with IDs D1, C1, M1 returns 1, while "D1"
        /// alone does not. Otherwise the method returns 0.
        /// </summary>
        public static int ValidateK(string lstregKey, string proName)
        {
            string[] lstKey = lstregKey.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string id = decode(GetID()).Replace(" ", "");
            string[] arrID = id.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string k in lstKey)
            {
                int Cnt = 0;
                string[] retV = k.Split(';');
                if (retV.Length >= 5 && retV[2].ToUpper().Trim() == proName.ToUpper())
                {
                    string key = decode(retV[3]);

                    if (retV[retV.Length - 1].ToUpper().Trim() == "X" && key.Replace(" ", "").Equals(id))
                        return -1;

                    if (retV[retV.Length - 1].ToUpper().Trim() == "X") continue;

                    foreach (string nid in arrID)
                    {
                        if (string.IsNullOrEmpty(nid) || nid.Trim() == "") continue;
                        if (key.IndexOf(nid) >= 0) if (++Cnt > 1) return 1;
                    }
                }
            }

            return 0;
        }

        private static string _CheckKey(string dv, string key)
        {
            // Tries each comma-separated key, trimmed, and returns the first non-empty device ID
            // that V finds. The fingerprint keeps its spaces here, unlike in ValidateK.
            string[] k = key.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string id = decode(GetID());

            foreach (string nkey in k)
            {
                string pb = V(dv, nkey.Trim(), id);
                if (!string.IsNullOrEmpty(pb))
                {
                    return pb;
                }
            }

            return null;
        }

    }
}
