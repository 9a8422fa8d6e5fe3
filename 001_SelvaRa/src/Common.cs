using System;
using System.IO;
using System.Xml;
using SelvaRa.Scanner;

namespace SelvaRa
{
    /// <summary>
    /// Settings files (an XML root holding one element per key) and the parameters the scanner
    /// and marker parts share.
    /// </summary>
    public class Common
    {
        /// <summary>Returns "" when the file or the key is missing.</summary>
        public static string ReadSetting(string key, string file)
        {
            if (!File.Exists(file)) return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            return node == null ? "" : node.InnerText;
        }

        public static void WriteSetting(string key, string value, string file)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(file)) doc.Load(file);
            else doc.AppendChild(doc.CreateElement("settings"));
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node == null) node = doc.DocumentElement.AppendChild(doc.CreateElement(key));
            node.InnerText = value;
            doc.Save(file);
        }

        public static void LoadCommonParams()
        {
            PubVars.CodeTable = PublicVars.CodeTable;
            PubVars.ProNameBrief = PublicVars.msgTitle;
        }
    }
}
