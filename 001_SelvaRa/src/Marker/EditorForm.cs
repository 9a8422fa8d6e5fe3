/*
 * Edits one answer-sheet row from a DataGridView: the caller sets IsNew and then CurRow, which
 * fill the answer string and the header labels. On Load, SetAnswers lays the answer string out as
 * columns of QControl widgets, and ViewImage loads the sheet picture. Key and mouse handlers move
 * focus along qlist and keep curQuest pointing at the active question. On save, RunCmdDefault
 * checks the new code and the swap code with yes/no prompts. It writes the joined widget values
 * into the row's last three cells, then updates or inserts a baithi record and sets DialogResult
 * to Yes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Diagnostics;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Marker
{
    public class EditorForm : FormBase
    {
        #region Variables
        /// <summary>
        /// Y position of the QLabel placed above each answer column in spMain.Panel1.
        /// </summary>
        private const int LabelTop = 70;
        /// <summary>
        /// One character per question; its length sets how many QControls SetAnswers builds and the
        /// array size in GetAnswerModified.
        /// </summary>
        string Answers="";
        DataGridViewRow curRow;
        Control curQuest;
        /// <summary>
        /// Rows from dethi for the current paper; they fill the txtQNew list and are searched by
        /// SwapExist.
        /// </summary>
        DataTable swaplist = null;
        DataTable taskinfo = null;
        public EditorForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The setter reads IsNew, so IsNew must be set first. The row layout assumed is cell 0 for
        /// the order number and the last three cells for old code, old swap code and answer string.
        /// </summary>
        public DataGridViewRow CurRow
        {
            get { return curRow; }
            set
            {
                curRow = value;
                if (!IsNew)
                {
                    Answers = curRow.Cells[curRow.Cells.Count - 1].Value.ToString();
                    // Existing answers are cut to NumOfQuests characters, e.g. "ABCD-A" with 4
                    // questions gives "ABCD"; a shorter string stays as is and yields fewer
                    // question controls.
                    Answers = Answers.Substring(0, Math.Min(PublicVars.NumOfQuests, Answers.Length));
                    txtOrder.Text = curRow.Cells[0].Value.ToString();
                }
                else
                {
                    IsNew = true;
                    // A new sheet starts blank, e.g. NumOfQuests 3 gives "---".
                    Answers = "".PadLeft(PublicVars.NumOfQuests, '-');
                    // A new record takes the number after the paper's highest mautin, deleted and
                    // hidden sheets included, because mautin is the key used on save.
                    object max = DbConnect.Select("Select max(mautin) from baithi where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) }).Rows[0][0];
                    // Max is DBNull when the paper has no rows yet, so the first sheet gets 1; a
                    // max of 7 gives 8.
                    txtOrder.Text = (max == DBNull.Value ? 1 : Convert.ToInt32(max) + 1).ToString();
                }
                // Both branches read these cells, so a row for a new sheet must already have its
                // last three cells.
                txtCodeOld.Text = curRow.Cells[curRow.Cells.Count - 3].Value.ToString();
                txtQOld.Text = curRow.Cells[curRow.Cells.Count - 2].Value.ToString();
            }
        }
        private Control CurQuestion
        {
            get { return curQuest; }
            set { curQuest = value; }
        }
        #endregion
        #region Events
        private void EditorForm_Load(object sender, EventArgs e)
        {
            // Controls are built before the lookup tables load; SetAnswers needs only Answers and
            // CurRow.
            SetAnswers();
            swaplist = DbConnect.Select("Select * From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("@mamon", PublicVars.CurPaper) });
            taskinfo = DbConnect.Select("Select * From ttlo Where mamon=? And thieu=False", new OleDbParameter[] { new OleDbParameter("@mamon", PublicVars.CurPaper) });
            // "---" comes first so an unknown swap code can be picked, followed by every made
            // value of the paper.
            txtQNew.Items.Add("---");
            foreach (DataRow dr in swaplist.Rows)
            {
                txtQNew.Items.Add(dr["made"].ToString());
            }
            // The new fields start equal to the old ones, so saving without edits writes the same
            // code and swap code back.
            txtQNew.Text = txtQOld.Text;
            txtCodeNew.Text = txtCodeOld.Text;
            // Focusing a header input or a button sets CurQuestion to the form itself, so
            // EditorForm_KeyDown stops moving between questions.
            txtCodeNew.GotFocus += new EventHandler(txtCodeNew_GotFocus);
            txtQNew.GotFocus += new EventHandler(txtCodeNew_GotFocus);
            bnOK1.GotFocus += new EventHandler(txtCodeNew_GotFocus);
            bnExit1.GotFocus += new EventHandler(txtCodeNew_GotFocus);
            // With the check skipped, the swap fields are hidden, but RunCmdDefault still saves
            // txtQNew.Text, which holds the old value.
            if (DbTools.SkipSwapCheck)
            {
                txtQNew.Visible = false;
                txtQOld.Visible = false;
                lblQNew.Visible = false;
                lblQOld.Visible = false;
            }
        }

        void txtCodeNew_GotFocus(object sender, EventArgs e)
        {
            CurQuestion = this;
        }
        /// <summary>
        /// Each value goes to index QNumber - 1, so the result follows question numbers, not
        /// control order. Every control in Panel2 must be a QControl; any other makes tmp null and
        /// the loop throws.
        /// </summary>
        private string GetAnswerModified()
        {
            string[] Quests = new string[Answers.Length];
            QControl tmp;
            foreach (Control c in spMain.Panel2.Controls)
            {
                tmp = c as QControl;
                Quests[tmp.QNumber - 1] = tmp.Value;
            }
            return string.Concat(Quests);
        }

        /// <summary>
        /// Tinh so cau hoi moi hang de bai lam hien thi tren mot khung
        /// </summary>
        /// <returns>Mang so luong cau hoi</returns>
        private int[] AnalyseAnswers()
        {
            // Up to 125 questions use 25 per column, and more use 30. For example, 100 gives 4
            // columns of 25, and 130 gives 5 columns of 26.
            int noQuestion = Answers.Length;
            int minRow = 2;
            if (noQuestion > 125)
            {
                minRow = noQuestion / 30 + (noQuestion % 30 > 0 ? 1 : 0);
            }
            else
            {
                minRow = noQuestion / 25 + (noQuestion % 25 > 0 ? 1 : 0);
            }
            // With no questions minRow is 0 and the array is empty, so no columns are built.
            int[] ret = new int[minRow];
            for (int i = 0; i < minRow; i++)
            {
                ret[i] = noQuestion / minRow;
            }
            // The remainder goes one extra to each column from the left, e.g. 53 over 3 columns
            // gives 18, 18, 17; since num < minRow, the loop body runs once.
            int num = minRow > 0 ? noQuestion % minRow : 0;
            while (num > 0)
            {
                for (int i = 0; i < minRow && num > 0; i++)
                {
                    ret[i]++;
                    num--;
                }
            }
            return ret;
        }
        /// <summary>
        /// Khoi tao cac cau hoi tren bai lam de sua diem
        /// </summary>
        private void SetAnswers()
        {
            // Column i sits at x = left + i * (width + space), and row j at y = top + j * (height
            // + top).
            int[] row;
            row = AnalyseAnswers();
            QControl tmp = new QControl();
            int top = 4;
            int left = txtOrder.Left;
            int width = tmp.Width;
            int height = tmp.Height;
            int space = 16;
            // Beyond four columns the gap turns negative, pulling each column 20 px into the width
            // of the one before.
            if (row.Length > 4)
            {
                space = -20;
            }
            // Above 60 questions each control's row pitch loses a tenth of its height, e.g. 30
            // becomes 27.
            if (Answers.Length > 60) height -= height / 10;
            int no = 0;
            int h = 0;
            // qlist keeps question order, which the arrow, Tab and auto-advance navigation rely
            // on.
            qlist = new ArrayList(Answers.Length);
            QLabel lb;
            for (int i = 0; i < row.Length; i++)
            {
                #region Tao nhanh cai bai lam
                lb = new QLabel();
                lb.Location = new Point(left + i * width + i * space, LabelTop);
                spMain.Panel1.Controls.Add(lb);
                for (int j = 0; j < row[i]; j++)
                {
                    tmp = new QControl();
                    tmp.Location = new Point(left + i * width + i * space, top + j * (height + top));
                    // Numbers are 1-based and run across columns, matching the index used in
                    // GetAnswerModified.
                    tmp.QNumber = ++no;
                    tmp.Value = Answers[no - 1].ToString();
                    tmp.KeyDown += new KeyEventHandler(tmp_KeyDown);
                    tmp.OnQKeyDown += new QControl.QKeyDownHandle(tmp_OnQKeyDown);
                    qlist.Add(tmp);
                    tmp.MouseDown += new MouseEventHandler(tmp_MouseDown);
                    tmp.GotFocus += new EventHandler(tmp_GotFocus);
                    spMain.Panel2.Controls.Add(tmp);
                }
                h = Math.Max(h, row[i] * (height + top) + 50);
                #endregion
            }
            // The answer panel is as wide as the columns plus a margin on each side, but never
            // narrower than the right edge of txtQNew plus 8.
            split2.SplitterDistance = Math.Max(2 * left + (row.Length - 1) * space + (row.Length) * width, txtQNew.Left + txtQNew.Width + 8);
            ViewImage();
        }
        /// <summary>
        /// Builds ExamDir\CurPaper\cell2\cell3 and lets the PictureBox load it. Any exception
        /// leaves the image unset without a message.
        /// </summary>
        protected void ViewImage()
        {
            try
            {
                string tmp = PublicVars.ExamDir + "\\" + PublicVars.CurPaper;
                string path = CurRow.Cells[3].Value.ToString();
                try
                {
                    path = CurRow.Cells[2].Value.ToString() + "\\" + path;
                }
                catch { }
                // Collapses doubled separators in the relative part, such as one from a trailing
                // backslash in cell 2.
                path = path.Replace(@"\\", @"\");
                imgTask.ImageLocation = tmp + "\\" + path;
            }
            catch
            {
            }
        }
        void tmp_GotFocus(object sender, EventArgs e)
        {
            CurQuestion = sender as QControl;
        }
        void tmp_MouseDown(object sender, MouseEventArgs e)
        {
            CurQuestion = sender as Control;
        }
        /// <summary>
        /// Down or Tab moves to the next question, and after the last one to bnOK1; Up moves back
        /// and stops at the first.
        /// </summary>
        void tmp_OnQKeyDown(QControl s, KeyEventArgs e)
        {
            int i = qlist.IndexOf(s);
            if (e.KeyData == Keys.Down || e.KeyData == Keys.Tab)
            {
                if (i < qlist.Count - 1)
                {
                    ((QControl)qlist[i + 1]).Focus();
                    CurQuestion = qlist[i + 1] as Control;
                }
                else
                {
                    bnOK1.Focus();
                }
            }
            else if (e.KeyData == Keys.Up)
            {
                if (i > 0)
                {
                    ((QControl)qlist[i - 1]).Focus();
                    CurQuestion = qlist[i - 1] as Control;
                }
            }
            else
            {
                // A valid answer advances by itself. With NoOfAnswer 4, A to D, digits 1 to 4, M
                // and N advance. E passes the first test but not the second, and * and - are
                // accepted without moving.
                if ("ABCDE*-MN12345".IndexOf(((char)e.KeyValue).ToString().ToUpper()) >= 0)
                {
                    if ((e.KeyValue >= 65 && e.KeyValue <= 64 + s.NoOfAnswer) || (e.KeyValue >= 97 && e.KeyValue <= 96 + s.NoOfAnswer)
                        || (e.KeyValue >= 48 && e.KeyValue <= 48 + s.NoOfAnswer) || ((char)e.KeyValue).ToString().ToUpper() == "N"
                        || ((char)e.KeyValue).ToString().ToUpper() == "M")
                    {
                        if (i < qlist.Count - 1)
                        {
                            ((QControl)qlist[i + 1]).Focus();
                            CurQuestion = qlist[i + 1] as Control;
                        }
                        else
                        {
                            bnOK1.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When the question's value is A to E, * or -, this tries to select the control at the
        /// same index in split2.Panel1; any exception from that lookup is ignored.
        /// </summary>
        void tmp_KeyDown(object sender, KeyEventArgs e)
        {
            if ("ABCDE*-".IndexOf(((QControl)sender).Value)>=0)
            {
                try
                {
                    ((Control)split2.Panel1.Controls[split2.Panel1.Controls.IndexOf((Control)sender)]).Select();
                    
                }
                catch { }
            }
        }
        /// <summary>
        /// Kiem tra code va answers
        /// </summary>
        protected override void RunCmdDefault()
        {
            // The checks run in order and each can be overridden with Yes. Answering No returns
            // focus to the field and leaves the row and database untouched. CodeRepeat runs only
            // when CodeExist passes.
            if ( !CodeExist(txtCodeNew.Text.Trim()) )
            {
                if (MsgBox.Show("Số báo danh không đúng! Tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Warning) != DialogResult.Yes)
                {
                    txtCodeNew.Focus();
                    return;
                }
            }
            else if (CodeRepeat(txtCodeNew.Text.Trim()))
            {
                if (MsgBox.Show("Số báo danh trùng! Tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Warning) != DialogResult.Yes)
                {
                    txtCodeNew.Focus();
                    return;
                }
            }
            if (!DbTools.SkipSwapCheck)
            {
                if (!SwapExist(txtQNew.Text.Trim()))
                {
                    if (MsgBox.Show("Mã đề không có trong danh sách! Tiếp tục?", PublicVars.msgTitle, MsgBoxButton.YesNo, MsgBoxIcon.Warning) != DialogResult.Yes)
                    {
                        txtQNew.Focus();
                        return;
                    }
                }
            }
            // The answer cell is written first because it is read back below as the traloi1
            // parameter.
            curRow.Cells[curRow.Cells.Count - 1].Value = GetAnswerModified();
            curRow.Cells[curRow.Cells.Count - 3].Value = txtCodeNew.Text;
            curRow.Cells[curRow.Cells.Count - 2].Value = txtQNew.Text;
            if (!IsNew)
            {
                // The existing record is found by paper and by the order number shown in txtOrder,
                // and only sbd1, made1 and traloi1 change.
                DbConnect.ExecSql("Update baithi Set sbd1=?,made1=?,traloi1=? Where mamon=? And mautin=?", new OleDbParameter[] {
                    new OleDbParameter("@sbd1", txtCodeNew.Text.Trim()),
                    new OleDbParameter("@made1", txtQNew.Text.Trim()),
                    new OleDbParameter("@traloi1", curRow.Cells[curRow.Cells.Count - 1].Value.ToString()),
                    new OleDbParameter("@mamon", PublicVars.CurPaper),
                    new OleDbParameter("@mautin", txtOrder.Text) });
            }
            else
            {
                // The new order number is copied into cell 0, and the inserted record gets xoa =
                // 1.
                curRow.Cells[0].Value = txtOrder.Text;
                DbConnect.ExecSql("Insert Into baithi(mautin,mamon,made1,sbd1,traloi1,xoa) Values(?,?,?,?,?,1)", new OleDbParameter[] {
                    new OleDbParameter("@mautin", txtOrder.Text),
                    new OleDbParameter("@mamon", PublicVars.CurPaper),
                    new OleDbParameter("@made1", txtQNew.Text.Trim()),
                    new OleDbParameter("@sbd1", txtCodeNew.Text),
                    new OleDbParameter("@traloi1", curRow.Cells[curRow.Cells.Count - 1].Value.ToString()) });
            }
            // Yes tells the caller the row was saved; bnExit closes without setting it.
            DialogResult = DialogResult.Yes;
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }
        /// <summary>
        /// Kiem tra de coi ton tai hay khong
        /// </summary>
        /// <param name="swap">Ma de dap an thi sinh</param>
        /// <returns>Ket qua kiem tra</returns>
        private bool SwapExist(String swap)
        {
            // This returns false when the check is skipped, but RunCmdDefault calls it only when
            // the check is active.
            if (DbTools.SkipSwapCheck) return false;
            // made is compared as a string, and quotes are doubled for DataTable expression
            // syntax; "12" matches a made of 12, while "---" matches nothing and triggers the
            // prompt.
            DataRow[] swplst = swaplist.Select("Convert(made,'System.String')='" + swap.Replace("'", "''") + "'");
            return (swplst.Length > 0);
        }
        #region CodeExist
        /// <summary>
        /// A code holding * or - fails; any other, the empty string included, passes.
        /// </summary>
        public static bool CodeExist(String code)
        {
            if (code.IndexOf("*") >= 0) return false;
            if (code.IndexOf("-") >= 0) return false;
            return true;
        }
        #endregion
        /// <summary>
        /// OleDb binds ? placeholders by position, so the three parameters must stay in the order
        /// paper, new code, old code.
        /// </summary>
        private bool CodeRepeat(String code)
        {
            // Rows whose number equals the old number are excluded. This returns true only when
            // one or more rows with the new number remain.
            DataTable swplst = DbConnect.Select("Select * From vbaithi Where mamon=? And sbd=? And sbd <> ?", new OleDbParameter[] {
                new OleDbParameter("@mamon", PublicVars.CurPaper),
                new OleDbParameter("@sbd", code),
                new OleDbParameter("@sbdold", txtCodeOld.Text) });
            if (swplst.Rows.Count > 0) { return true; }
            return false;
        }
        /// <summary>
        /// Finds the form's child under the cursor. A RadioButton's parent, or a Label's parent
        /// when that parent is a QControl, becomes the current question.
        /// </summary>
        private void EditorForm_MouseDown(object sender, MouseEventArgs e)
        {
            Control tmp = (sender as Control).GetChildAtPoint(new Point(e.X, e.Y));
            if (tmp is RadioButton)
            {
                CurQuestion = (tmp as RadioButton).Parent;
            }
            else if (tmp is Label)
            {
                if ((tmp as Label).Parent is QControl)
                {
                    CurQuestion = (tmp as Label).Parent;
                }
            }
        }

        /// <summary>
        /// This repeats the Down, Tab and Up moves of tmp_OnQKeyDown, driven by curQuest. It does
        /// nothing when curQuest is the form or null.
        /// </summary>
        private void EditorForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (curQuest is QControl)
            {
                int i = qlist.IndexOf(curQuest);
                if (e.KeyData == Keys.Down || e.KeyData == Keys.Tab)
                {
                    if (i < qlist.Count - 1)
                    {
                        ((QControl)qlist[i + 1]).Focus();
                        CurQuestion = qlist[i + 1] as Control;
                    }
                    else
                    {
                        bnOK1.Focus();
                    }
                }
                else if (e.KeyData == Keys.Up)
                {
                    if (i > 0)
                    {
                        ((QControl)qlist[i - 1]).Focus();
                        CurQuestion = qlist[i - 1] as Control;
                    }
                }
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void imgTask_DoubleClick(object sender, EventArgs e)
        {
            // Opens the sheet image in the program associated with its file type, and only when
            // the file exists.
            if (File.Exists(imgTask.ImageLocation))
            {
                Process prc = new Process();
                prc.StartInfo.FileName = imgTask.ImageLocation;
                prc.Start();
            }
        }

        private void rbSplit_Resize(object sender, EventArgs e)
        {
            // Keeps both buttons right-aligned, 16 px from the panel edge and from each other.
            bnExit.Left = rbSplit.Panel2.Width - bnExit.Width - 16;
            bnOK.Left = bnExit.Left - bnOK.Width - 16;
        }
        #endregion
        #region Designer
        /// <summary>
        /// split2's left side holds spMain, with the header fields in Panel1 and the question
        /// columns in Panel2. Its right side holds splitContainer2, whose lower part rbSplit
        /// carries the image and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtCodeNew = new System.Windows.Forms.TextBox();
            this.lblQOld = new System.Windows.Forms.Label();
            this.lblQNew = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ttt = new System.Windows.Forms.Label();
            this.A1 = new System.Windows.Forms.Label();
            this.spMain = new System.Windows.Forms.SplitContainer();
            this.rbSplit = new System.Windows.Forms.SplitContainer();
            this.imgTask = new System.Windows.Forms.PictureBox();
            this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnOK = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.split2 = new System.Windows.Forms.SplitContainer();
            this.txtOrder = new System.Windows.Forms.Label();
            this.txtCodeOld = new System.Windows.Forms.Label();
            this.txtQNew = new PmtSoft.Windows.Forms.PmtComboBox();
            this.txtQOld = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.spMain.Panel1.SuspendLayout();
            this.spMain.SuspendLayout();
            this.rbSplit.Panel1.SuspendLayout();
            this.rbSplit.Panel2.SuspendLayout();
            this.rbSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgTask)).BeginInit();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Visible = false;
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Sửa Bài Làm";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(232, 480);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(317, 480);
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 574);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Sửa Bài Làm";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.rbSplit);
            this.splitContainer2.Size = new System.Drawing.Size(271, 570);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 0;
            // 
            // txtCodeNew
            // 
            this.txtCodeNew.ForeColor = System.Drawing.Color.Navy;
            this.txtCodeNew.Location = new System.Drawing.Point(179, 41);
            this.txtCodeNew.Name = "txtCodeNew";
            this.txtCodeNew.Size = new System.Drawing.Size(76, 20);
            this.txtCodeNew.TabIndex = 28;
            // 
            // lblQOld
            // 
            this.lblQOld.AutoSize = true;
            this.lblQOld.BackColor = System.Drawing.Color.Transparent;
            this.lblQOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQOld.ForeColor = System.Drawing.Color.Navy;
            this.lblQOld.Location = new System.Drawing.Point(273, 25);
            this.lblQOld.Name = "lblQOld";
            this.lblQOld.Size = new System.Drawing.Size(61, 13);
            this.lblQOld.TabIndex = 27;
            this.lblQOld.Text = "Mã đề cũ";
            // 
            // lblQNew
            // 
            this.lblQNew.AutoSize = true;
            this.lblQNew.BackColor = System.Drawing.Color.Transparent;
            this.lblQNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQNew.ForeColor = System.Drawing.Color.Navy;
            this.lblQNew.Location = new System.Drawing.Point(340, 25);
            this.lblQNew.Name = "lblQNew";
            this.lblQNew.Size = new System.Drawing.Size(66, 13);
            this.lblQNew.TabIndex = 26;
            this.lblQNew.Text = "Mã đề mới";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(176, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "SBD mới";
            // 
            // ttt
            // 
            this.ttt.AutoSize = true;
            this.ttt.BackColor = System.Drawing.Color.Transparent;
            this.ttt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttt.ForeColor = System.Drawing.Color.Navy;
            this.ttt.Location = new System.Drawing.Point(91, 25);
            this.ttt.Name = "ttt";
            this.ttt.Size = new System.Drawing.Size(50, 13);
            this.ttt.TabIndex = 24;
            this.ttt.Text = "SBD cũ";
            // 
            // A1
            // 
            this.A1.AutoSize = true;
            this.A1.BackColor = System.Drawing.Color.Transparent;
            this.A1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.A1.ForeColor = System.Drawing.Color.Navy;
            this.A1.Location = new System.Drawing.Point(26, 25);
            this.A1.Name = "A1";
            this.A1.Size = new System.Drawing.Size(44, 13);
            this.A1.TabIndex = 23;
            this.A1.Text = "Thứ tự";
            // 
            // spMain
            // 
            this.spMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spMain.IsSplitterFixed = true;
            this.spMain.Location = new System.Drawing.Point(0, 0);
            this.spMain.Name = "spMain";
            this.spMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spMain.Panel1
            // 
            this.spMain.Panel1.Controls.Add(this.txtQNew);
            this.spMain.Panel1.Controls.Add(this.txtQOld);
            this.spMain.Panel1.Controls.Add(this.txtCodeOld);
            this.spMain.Panel1.Controls.Add(this.txtOrder);
            this.spMain.Panel1.Controls.Add(this.txtCodeNew);
            this.spMain.Panel1.Controls.Add(this.lblQOld);
            this.spMain.Panel1.Controls.Add(this.lblQNew);
            this.spMain.Panel1.Controls.Add(this.label2);
            this.spMain.Panel1.Controls.Add(this.ttt);
            this.spMain.Panel1.Controls.Add(this.A1);
            this.spMain.Size = new System.Drawing.Size(511, 570);
            this.spMain.SplitterDistance = 85;
            this.spMain.TabIndex = 0;
            // 
            // rbSplit
            // 
            this.rbSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.rbSplit.IsSplitterFixed = true;
            this.rbSplit.Location = new System.Drawing.Point(0, 0);
            this.rbSplit.Name = "rbSplit";
            this.rbSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rbSplit.Panel1
            // 
            this.rbSplit.Panel1.Controls.Add(this.imgTask);
            // 
            // rbSplit.Panel2
            // 
            this.rbSplit.Panel2.Controls.Add(this.bnExit);
            this.rbSplit.Panel2.Controls.Add(this.bnOK);
            this.rbSplit.Size = new System.Drawing.Size(271, 541);
            this.rbSplit.SplitterDistance = 475;
            this.rbSplit.TabIndex = 2;
            this.rbSplit.Resize += new System.EventHandler(this.rbSplit_Resize);
            // 
            // imgTask
            // 
            this.imgTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgTask.ErrorImage = SelvaRa.Properties.Resources.picerror;
            this.imgTask.Location = new System.Drawing.Point(0, 0);
            this.imgTask.Name = "imgTask";
            this.imgTask.Size = new System.Drawing.Size(271, 475);
            this.imgTask.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgTask.TabIndex = 1;
            this.imgTask.TabStop = false;
            this.imgTask.DoubleClick += new System.EventHandler(this.imgTask_DoubleClick);
            // 
            // bnExit
            // 
            this.bnExit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExit.BackColor = System.Drawing.Color.Transparent;
            this.bnExit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Left;
            this.bnExit.Image = SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new System.Drawing.Point(190, 19);
            this.bnExit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.NotPressed;
            this.bnExit.Size = new System.Drawing.Size(72, 26);
            this.bnExit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 76;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnOK
            // 
            this.bnOK.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnOK.BackColor = System.Drawing.Color.Transparent;
            this.bnOK.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnOK.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnOK.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnOK.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnOK.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnOK.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnOK.FadingSpeed = 35;
            this.bnOK.FlatAppearance.BorderSize = 0;
            this.bnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnOK.ForeColor = System.Drawing.Color.Navy;
            this.bnOK.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Left;
            this.bnOK.ImageIndex = 12;
            this.bnOK.ImageList = this.images;
            this.bnOK.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnOK.ImageOffset = 0;
            this.bnOK.IsPressed = false;
            this.bnOK.KeepPress = false;
            this.bnOK.Location = new System.Drawing.Point(112, 19);
            this.bnOK.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnOK.MenuPos = new System.Drawing.Point(0, 0);
            this.bnOK.Name = "bnOK";
            this.bnOK.Radius = 4;
            this.bnOK.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.NotPressed;
            this.bnOK.Size = new System.Drawing.Size(72, 26);
            this.bnOK.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnOK.SplitDistance = 0;
            this.bnOK.TabIndex = 75;
            this.bnOK.Text = "Lưu";
            this.bnOK.Title = "";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // split2
            // 
            this.split2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split2.IsSplitterFixed = true;
            this.split2.Location = new System.Drawing.Point(0, 0);
            this.split2.Name = "split2";
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.AutoScroll = true;
            this.split2.Panel1.Controls.Add(this.spMain);
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.Controls.Add(this.splitContainer2);
            this.split2.Size = new System.Drawing.Size(794, 574);
            this.split2.SplitterDistance = 515;
            this.split2.TabIndex = 0;
            // 
            // txtOrder
            // 
            this.txtOrder.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtOrder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrder.ForeColor = System.Drawing.Color.Red;
            this.txtOrder.Location = new System.Drawing.Point(29, 41);
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(49, 19);
            this.txtOrder.TabIndex = 29;
            this.txtOrder.Text = "label1";
            this.txtOrder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCodeOld
            // 
            this.txtCodeOld.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtCodeOld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtCodeOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodeOld.ForeColor = System.Drawing.Color.Red;
            this.txtCodeOld.Location = new System.Drawing.Point(94, 41);
            this.txtCodeOld.Name = "txtCodeOld";
            this.txtCodeOld.Size = new System.Drawing.Size(76, 19);
            this.txtCodeOld.TabIndex = 30;
            this.txtCodeOld.Text = "label3";
            this.txtCodeOld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQNew
            // 
            this.txtQNew.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.txtQNew.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtQNew.ForeColor = System.Drawing.Color.Black;
            this.txtQNew.FormattingEnabled = true;
            this.txtQNew.LimitToList = false;
            this.txtQNew.Location = new System.Drawing.Point(343, 42);
            this.txtQNew.Name = "txtQNew";
            this.txtQNew.Size = new System.Drawing.Size(77, 21);
            this.txtQNew.TabIndex = 32;
            // 
            // txtQOld
            // 
            this.txtQOld.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtQOld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtQOld.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQOld.ForeColor = System.Drawing.Color.Red;
            this.txtQOld.Location = new System.Drawing.Point(276, 41);
            this.txtQOld.Name = "txtQOld";
            this.txtQOld.Size = new System.Drawing.Size(61, 19);
            this.txtQOld.TabIndex = 31;
            this.txtQOld.Text = "label6";
            this.txtQOld.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // EditorForm
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(794, 574);
            this.Controls.Add(this.split2);
            this.MinimumSize = new System.Drawing.Size(540, 0);
            this.Name = "EditorForm";
            this.Text = "Chương Trình Quản Lý Thi Trắc Nghiệm (McTest)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditorForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditorForm_MouseDown);
            this.Load += new System.EventHandler(this.EditorForm_Load);
            this.Controls.SetChildIndex(this.split2, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.spMain.Panel1.ResumeLayout(false);
            this.spMain.Panel1.PerformLayout();
            this.spMain.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.rbSplit.Panel1.ResumeLayout(false);
            this.rbSplit.Panel2.ResumeLayout(false);
            this.rbSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgTask)).EndInit();
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Filled by SetAnswers; it is null until the form loads.
        /// </summary>
        private System.Collections.ArrayList qlist;
        /// <summary>
        /// Must be set before CurRow, whose setter branches on it.
        /// </summary>
        public bool IsNew;
        private System.Windows.Forms.SplitContainer split2;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnExit;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnOK;
        private System.Windows.Forms.SplitContainer spMain;
        private PmtSoft.Windows.Forms.PmtComboBox txtQNew;
        public System.Windows.Forms.Label txtQOld;
        public System.Windows.Forms.Label txtCodeOld;
        public System.Windows.Forms.Label txtOrder;
        public System.Windows.Forms.TextBox txtCodeNew;
        private System.Windows.Forms.Label lblQOld;
        private System.Windows.Forms.Label lblQNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ttt;
        private System.Windows.Forms.Label A1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.PictureBox imgTask;
        private System.Windows.Forms.SplitContainer rbSplit;
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose; FormBase releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
