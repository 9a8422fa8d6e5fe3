/*
 * Shows two panels: a stretching message panel filled through SetStatusText, and a 250 px page
 * panel that is rebuilt on every designer update.
 */
using System;
using System.Windows.Forms;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// The designer's status bar: its messages, the page shown and the selected field's place.
    /// </summary>
    public class MainStatusBar : StatusBar, IMainTool
    {
        private McDesigner designer;
        private StatusBarPanel text = new StatusBarPanel();
        private StatusBarPanel page = new StatusBarPanel();

        public MainStatusBar()
        {
            text.AutoSize = StatusBarPanelAutoSize.Spring;
            page.Width = 250;
            Panels.AddRange(new StatusBarPanel[] { text, page });
            ShowPanels = true;
        }

        public McDesigner Designer
        {
            get { return designer; }
            set { designer = value; designer.Tools.Add(this); }
        }

        public void UpdateTool(MainToolArgs arg)
        {
            // With no template open, the page panel is emptied.
            if (designer.Document == null)
            {
                page.Text = "";
                return;
            }
            // PageNumber is zero-based, hence the +1; for example, the second of three pages with
            // unsaved changes reads "Trang 2/3 *".
            page.Text = "Trang " + (designer.PageNumber + 1).ToString() + "/" + designer.Document.Pages.Count.ToString() + (designer.IsModified ? " *" : "");
            if (designer.ReportControl != null)
                page.Text += "  " + designer.ReportControl.Bounds.ToString();
        }

        public void SetStatusText(string s)
        {
            text.Text = s;
        }
    }
}
