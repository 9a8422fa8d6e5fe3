using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using SelvaRa.WordApp;

namespace SelvaRa.Print
{
    /// <summary>
    /// Base of the print windows: the Word document oWeb above a row of buttons (page setup, print,
    /// stop, exit) and a progress bar. A subclass opens its template in its Load; once Word has
    /// loaded it, LoadContent writes the document, and the subclass saves it.
    /// </summary>
    public class PrintForm : FormBase
    {
        protected WordControl oWeb;
        protected ProgressBar progressBar;
        protected Button bnPageSetup;
        protected Button bnPrint;
        protected Button bnStopPrint;
        protected Button bnExit;
        private Panel panelButtons;

        /// <summary>Name of the template in Templates (or a full path) opened by Navigate.</summary>
        public string TemplateFile = "";
        /// <summary>Close the window as soon as the document is written (all but the last of a run).</summary>
        public bool CloseWhenLoaded = false;
        /// <summary>Set when the user stops the printing: the caller prints no further papers.</summary>
        public bool BrokenByUser = false;
        /// <summary>Number of papers printed in the run this window ends.</summary>
        public int NumPages = 1;

        /// <summary>Only the window the user sees tells where the papers were saved.</summary>
        public bool ShowMessage
        {
            get { return !CloseWhenLoaded; }
        }

        protected bool ExitProgress
        {
            get { return BrokenByUser; }
        }

        public PrintForm()
        {
            oWeb = new WordControl();
            oWeb.Dock = DockStyle.Fill;
            oWeb.AfterRunWord += new EventHandler(oWeb_AfterRunWord);
            progressBar = new ProgressBar();
            progressBar.Location = new Point(8, 20);
            progressBar.Size = new Size(270, 15);
            bnStopPrint = NewButton("Dừng in", new Point(286, 16), 75);
            bnPageSetup = NewButton("Định dạng trang", new Point(362, 16), 120);
            bnPrint = NewButton("In", new Point(486, 16), 75);
            bnExit = NewButton("Thoát", new Point(562, 16), 66);
            panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 48;
            panelButtons.Controls.AddRange(new Control[] { progressBar, bnStopPrint, bnPageSetup, bnPrint, bnExit });
            bnPageSetup.Click += delegate { ShowWordDialog(WdWordDialog.wdDialogFilePageSetup); };
            bnPrint.Click += delegate { ShowWordDialog(WdWordDialog.wdDialogFilePrint); };
            bnStopPrint.Click += new EventHandler(bnStopPrint_Click);
            bnExit.Click += delegate { Close(); };
            bnOK1.Visible = bnExit1.Visible = LineLabel.Visible = false;
            Controls.Add(oWeb);
            Controls.Add(panelButtons);
            oWeb.BringToFront();
            lblTitle.Text = shadow.Text = "In Đề Thi";
            AllowSizing = true;
            Load += new EventHandler(PrintForm_Load);
        }

        private Button NewButton(string text, Point location, int width)
        {
            Button bn = new Button();
            bn.Text = text;
            bn.FlatStyle = FlatStyle.Flat;
            bn.Location = location;
            bn.Size = new Size(width, 23);
            return bn;
        }

        private void PrintForm_Load(object sender, EventArgs e)
        {
            // Word is started here, before the subclass opens its template, also when the
            // document control is not shown yet.
            oWeb.PreActivate();
        }

        private void oWeb_AfterRunWord(object sender, EventArgs e)
        {
            LoadContent();
        }

        /// <summary>
        /// Writes the document; a subclass calls this base when its content is complete.
        /// </summary>
        public virtual void LoadContent()
        {
            progressBar.Value = 0;
            bnStopPrint.Enabled = false;
            Loaded = true;
            statusBarPanel1.Text = "Đã tạo xong tài liệu.";
        }

        private void ShowWordDialog(WdWordDialog dialog)
        {
            if (oWeb.oWordDoc == null) return;
            object timeOut = Type.Missing;
            try { oWeb.oWordApp.Dialogs[dialog].Show(ref timeOut); }
            catch (Exception ex) { PmtSoft.Windows.Forms.MsgBox.Show(ex.Message, PublicVars.msgTitle); }
        }

        private void bnStopPrint_Click(object sender, EventArgs e)
        {
            BrokenByUser = true;
            Close();
        }
    }
}
