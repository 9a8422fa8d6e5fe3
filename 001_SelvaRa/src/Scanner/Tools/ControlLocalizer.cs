using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Tools
{
    /// <summary>
    /// Texts of a window from the strings file (setting StringFile: an XML file with one element
    /// per window section, holding one element per text key). Localize is raised when the window
    /// loads; a text missing from the file (or an unreadable file) is the default given.
    /// </summary>
    public class ControlLocalizer : Component
    {
        private Control control;
        public string Section = "";
        public event EventHandler Localize;

        public ControlLocalizer(IContainer container)
        {
            container.Add(this);
        }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                if (control is Form)
                    ((Form)control).Load += delegate { if (Localize != null) Localize(this, EventArgs.Empty); };
            }
        }

        public string GetString(string key, string text)
        {
            return GetString(key, text, false);
        }

        /// <summary>format: the text is converted to the code table of the menus (PubFuncs.FormatText).</summary>
        public string GetString(string key, string text, bool format)
        {
            string s = "";
            try
            {
                if (PublicVars.StringFile != "")
                    s = Common.ReadSetting(Section + "/" + key, PublicVars.StringFile);
            }
            catch
            {
            }
            if (s == "")
                s = text;
            return format ? PubFuncs.FormatText(s) : s;
        }
    }
}
