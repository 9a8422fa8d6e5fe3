using System;

namespace SelvaRa.Scanner
{
    /// <summary>
    /// State of the scanning and marking parts: the licence flags set by the main window's check
    /// (a trial copy keeps both false) and the trial counter.
    /// </summary>
    public class PubVars
    {
        public static bool IsValid = false;
        public static bool UseSD = false;
        public static int DemoCount = 0;
        public static string CodeTable = "";
        public static string ProNameBrief = "SelvaRa";
    }
}
