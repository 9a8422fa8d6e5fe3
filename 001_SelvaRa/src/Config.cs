/*
 * Every setting goes through Common's XML helpers against one file named after the running
 * executable's path, so a renamed or moved executable starts with none of the old settings.
 */
using System;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// The program's settings file, "&lt;exe path&gt;.xml" beside the executable.
    /// </summary>
    public class Config
    {
        public static string FileName
        {
            get { return Application.ExecutablePath + ".xml"; }
        }

        public static string ReadSetting(string key)
        {
            return Common.ReadSetting(key, FileName);
        }

        public static string ReadStrSetting(string key)
        {
            return ReadSetting(key);
        }

        public static void WriteSetting(string key, string value)
        {
            Common.WriteSetting(key, value, FileName);
        }

        /// <summary>
        /// Takes the first 8 of the GUID's 32 hex digits and upper-cases them, for example
        /// 3F9A0C1B.
        /// </summary>
        public static string RandString()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
        }
    }
}
