/*
 * Recognition is run from this window. The user picks a template and either a folder of images or,
 * in DoScanFile, one image. The sorted images are split into runs of as many files as the template
 * has pages, and each run goes to ScannerUtils.ScanSheet, which gives one line of the result file.
 * The template and source paths are then recorded beside that file, and the grid is bound to
 * OpenFile's reading of it. The parameterless constructor fills the template list and the default
 * folder; Progress(file) builds on it and only displays a file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;

namespace SelvaRa.Scanner
{
    /// <summary>
    /// Recognition of a lot: every image of a folder (sorted by name; a sheet of n pages takes n
    /// files in a row) read with a template into ExamDir\&lt;paper&gt;_&lt;lot&gt;.txt, which the
    /// marking window imports, and its ".log" settings (Template, Directory) for OpenFile. The
    /// results are then shown. Progress(file) only shows a result file.
    /// </summary>
    public class Progress : FormBase
    {
        /// <summary>
        /// Checked against Path.GetExtension lowercased, so each entry must be lowercase with its
        /// dot.
        /// </summary>
        private static readonly string[] imageTypes = { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff" };
        protected ComboBox cboTemplate = new ComboBox();
        protected TextBox txtFolder = new TextBox();
        protected TextBox txtLot = new TextBox();
        protected Button bnBrowse = new Button();
        protected ProgressBar bar = new ProgressBar();
        protected DataGridView grid = new DataGridView();
        /// <summary>
        /// Set only by DoScanFile. It turns Browse into a file dialog, makes the source a file and
        /// the result a temporary scan.txt, and skips both the lot check and the question about
        /// another lot.
        /// </summary>
        protected bool singleFile;
        /// <summary>
        /// Set only after a folder run, from the user's answer.
        /// </summary>
        public bool Continued;

        public Progress()
        {
            InitializeComponent();
            // Only file names are listed; RunCmdDefault joins the chosen name back onto
            // TemplateDir.
            if (Directory.Exists(McDesigner.TemplateDir))
                foreach (string f in Directory.GetFiles(McDesigner.TemplateDir, "*.xml"))
                    cboTemplate.Items.Add(Path.GetFileName(f));
            try
            {
                // Preselects the template stored for the current paper. If the query fails or
                // returns no row, the exception is swallowed and nothing is selected.
                cboTemplate.SelectedItem = DbConnect.Select("Select filemau From Subject Where SubjectID=?", new OleDbParameter("?", PublicVars.CurPaperID)).Rows[0][0].ToString();
            }
            catch
            {
            }
            // Runs after InitializeComponent has hooked TextChanged, so the lot box also becomes
            // the folder's last segment, the paper name.
            txtFolder.Text = PublicVars.ExamDir + "\\" + PublicVars.CurPaper;
        }

        public Progress(string file) : this()
        {
            lblTitle.Text = shadow.Text = "Kết quả nhận dạng: " + Path.GetFileName(file);
            // Hides the inputs, Browse, the progress bar and the run button.
            foreach (Control c in Controls)
                c.Visible = c == grid || c == panelHeader || c == bnExit1 || c == LineLabel || c == stInfo;
            grid.DataSource = OpenFile.Open(file);
        }

        /// <summary>
        /// The TextChanged handler derives the lot from the path: "C:\Scan\Lo1\" is trimmed to
        /// "C:\Scan\Lo1", slashes are turned to "/", and GetFileName gives "Lo1".
        /// DataBindingComplete copies each DataTable column's Caption, such as a field's name from
        /// CreateTableResult, into the grid header.
        /// </summary>
        private void InitializeComponent()
        {
            ClientSize = new Size(560, 420);
            AllowSizing = true;
            Text = "Nhận Dạng Bài Thi";
            panelHeader.Size = new Size(560, 20);
            lblTitle.Size = shadow.Size = new Size(550, 20);
            lblTitle.Text = shadow.Text = "Quét nhận dạng";
            AddRow("Mẫu nhận dạng", cboTemplate, 30, 300);
            AddRow("Thư mục ảnh", txtFolder, 58, 300);
            AddRow("Lô chấm", txtLot, 86, 100);
            cboTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            bnBrowse.Text = "...";
            bnBrowse.Bounds = new Rectangle(425, 57, 30, 22);
            bnBrowse.Click += new EventHandler(bnBrowse_Click);
            txtFolder.TextChanged += delegate { txtLot.Text = Path.GetFileName(txtFolder.Text.TrimEnd('\\', '/').Replace('\\', '/')); };
            bar.Bounds = new Rectangle(12, 114, 536, 16);
            grid.Bounds = new Rectangle(12, 136, 536, 210);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.DataBindingComplete += delegate
            {
                DataTable t = grid.DataSource as DataTable;
                foreach (DataGridViewColumn c in grid.Columns)
                    if (t != null && t.Columns.Contains(c.DataPropertyName))
                        c.HeaderText = t.Columns[c.DataPropertyName].Caption;
            };
            LineLabel.Bounds = new Rectangle(0, 354, 560, 2);
            LineLabel.Anchor = bnOK1.Anchor = bnExit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnOK1.Location = new Point(392, 362);
            bnOK1.Text = "Nhận dạng";
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Location = new Point(473, 362);
            bnExit1.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { bnBrowse, bar, grid });
        }

        /// <summary>
        /// The label sits 2 px lower than the control so their text lines up.
        /// </summary>
        private void AddRow(string text, Control c, int y, int width)
        {
            Label l = new Label();
            l.Text = text;
            l.Bounds = new Rectangle(12, y + 2, 105, 16);
            c.Bounds = new Rectangle(120, y, width, 20);
            Controls.Add(l);
            Controls.Add(c);
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if (singleFile)
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Ảnh bài làm|*.jpg;*.jpeg;*.png;*.bmp;*.gif;*.tif;*.tiff";
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtFolder.Text = dlg.FileName;
                return;
            }
            FolderBrowserDialog fdlg = new FolderBrowserDialog();
            // The folder dialog opens at the current path.
            fdlg.SelectedPath = txtFolder.Text;
            if (fdlg.ShowDialog() == DialogResult.OK)
                txtFolder.Text = fdlg.SelectedPath;
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        protected override void RunCmdDefault()
        {
            string source = txtFolder.Text.Trim(), lot = txtLot.Text.Trim();
            McTemplate tpl = null;
            string template = McDesigner.TemplateDir + "\\" + cboTemplate.Text;
            // DeSerialize returns null for a missing or non-template file, so both cases end at
            // the same message.
            if (cboTemplate.Text == "" || (tpl = (McTemplate)new XmlSerializationManager().DeSerialize(template)) == null)
            {
                MsgBox.Show("Chọn mẫu nhận dạng!", PubVars.ProNameBrief);
                return;
            }
            List<string> files = new List<string>();
            // A folder path in single-file mode, or a file path in folder mode, leaves the list
            // empty.
            if (singleFile && File.Exists(source))
                files.Add(source);
            else if (!singleFile && Directory.Exists(source))
                foreach (string f in Directory.GetFiles(source))
                    if (Array.IndexOf(imageTypes, Path.GetExtension(f).ToLower()) >= 0)
                        files.Add(f);
            // A lot is required only for a folder run, because it names the result file.
            if (files.Count == 0 || (!singleFile && lot == ""))
            {
                MsgBox.Show("Không có ảnh bài làm để nhận dạng!", PubVars.ProNameBrief);
                return;
            }
            // Sorting puts each sheet's page images next to each other. Files must therefore be
            // named so that pages of one sheet sort together.
            files.Sort();
            string result = singleFile ? Path.Combine(Path.GetTempPath(), "scan.txt") : PublicVars.ExamDir + "\\" + PublicVars.CurPaper + "_" + lot + ".txt";
            ScannerUtils util = new ScannerUtils(tpl);
            // Max keeps the step at least 1. With 7 files and 2 pages the runs are
            // {0,1},{2,3},{4,5},{6}. The short last run reaches past its array inside ScanSheet's
            // try block, so it comes out as SizeError.
            int pages = Math.Max(1, tpl.Pages.Count), n = 0;
            bar.Maximum = files.Count;
            using (StreamWriter w = new StreamWriter(result, false))
            {
                for (int i = 0; i < files.Count; i += pages)
                {
                    // ++n gives a 1-based STT that also counts sheets for the messages.
                    w.WriteLine(util.ScanSheet(files.GetRange(i, Math.Min(pages, files.Count - i)).ToArray(), ++n));
                    bar.Value = Math.Min(files.Count, i + pages);
                    // Lets the window repaint and show the bar between sheets.
                    Application.DoEvents();
                }
            }
            // OpenFile reads these two settings back from result + ".log".
            Common.WriteSetting("Template", template, result + ".log");
            Common.WriteSetting("Directory", source, result + ".log");
            grid.DataSource = OpenFile.Open(result);
            statusBarPanel1.Text = "Đã nhận dạng " + n.ToString() + " bài vào file " + result;
            if (!singleFile)
            {
                Continued = MsgBox.Show("Đã nhận dạng xong " + n.ToString() + " bài.\nTiếp tục nhận dạng lô khác?", PubVars.ProNameBrief, MsgBoxButton.YesNo, MsgBoxIcon.Question) == DialogResult.Yes;
                // Resetting the folder also resets the lot through TextChanged.
                if (Continued)
                    txtFolder.Text = PublicVars.ExamDir + "\\" + PublicVars.CurPaper;
            }
        }
    }
}
