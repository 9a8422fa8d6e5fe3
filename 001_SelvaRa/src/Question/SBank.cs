/*
 * Workbench for the current paper (PublicVars.CurPaperID) of the current exam. LoadPaper is the
 * central refresh: it re-reads the paper through the PublicVars.CurPaper setter, fills the tree
 * with SampleCommon.LoadSamplePaper, renumbers the questions, and enables the buttons from the
 * lock and version state. Each command opens another form or updates the database, and most then
 * call LoadPaper so that the shared PublicVars values and the tree follow the change. When the
 * form closes, RealNumOfQuests is counted again for the caller.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.Lists;
using SelvaRa.Print;
using SelvaRa.QBank;
using SelvaRa.Sample;
using SelvaRa.TreeHelper;

namespace SelvaRa.Question
{
    /// <summary>
    /// Workbench of the current paper (PublicVars.CurPaperID) of the current exam: its questions
    /// and the commands that choose them from the bank, make the shuffled versions, print the
    /// paper and its answer sheets, set its options and lock it. It leaves
    /// PublicVars.RealNumOfQuests set for the caller.
    /// </summary>
    public class SBank : FormBase
    {
        /// <summary>Groups of the paper shown in the tree (0 when it has one or none).</summary>
        public static int GroupCount = 0;

        public PmtTree tvMain;
        private Label lblInfo;
        private Button bnChoose;
        private Button bnSwap;
        private Button bnPrintBank;
        private Button bnPrintStd;
        private Button bnCard;
        private Button bnAnswerCard;
        private Button bnOptions;
        private Button bnPrintOptions;
        private Button bnLock;
        /// <summary>
        /// Y position for the next button. NewButton adds 30 after each one, so the buttons stack
        /// downward from 48 in the order they are created.
        /// </summary>
        private int top = 48;

        public SBank()
        {
            lblInfo = new Label();
            lblInfo.Location = new Point(8, 26);
            lblInfo.Size = new Size(620, 18);
            lblInfo.ForeColor = Color.Navy;
            tvMain = new PmtTree();
            tvMain.Location = new Point(8, 48);
            tvMain.Size = new Size(470, 360);
            tvMain.UseColumns = true;
            tvMain.ShowColumnHeader = true;
            tvMain.ShowGrid = true;
            tvMain.FullRowSelect = true;
            tvMain.BackColor = Color.White;
            tvMain.ForeColor = Color.Navy;
            tvMain.MainColumn = 1;
            AddColumn("Câu", 40, "OrderNo", null);
            AddColumn("Mã câu hỏi", 200, "Nbr", new ToolTipProvider());
            AddColumn("Đ.A", 40, "TheAnswer", null);
            Controls.Add(lblInfo);
            Controls.Add(tvMain);
            bnChoose = NewButton("Chọn câu hỏi", bnChoose_Click);
            bnSwap = NewButton("Đề hoán vị", bnSwap_Click);
            bnPrintBank = NewButton("In đề gốc", bnPrintBank_Click);
            bnPrintStd = NewButton("In đề chuẩn", bnPrintStd_Click);
            bnCard = NewButton("In phiếu trả lời", bnCard_Click);
            // Both card buttons share bnCard_Click, which tells them apart by sender.
            bnAnswerCard = NewButton("In phiếu đáp án", bnCard_Click);
            bnOptions = NewButton("Tùy chọn chấm điểm", bnOptions_Click);
            bnPrintOptions = NewButton("Tùy chọn in", bnPrintOptions_Click);
            bnLock = NewButton("Khóa đề thi", bnLock_Click);
            ClientSize = new Size(640, 470);
            panelHeader.Size = new Size(640, 20);
            lblTitle.Size = shadow.Size = new Size(630, 20);
            LineLabel.Location = new Point(0, 416);
            LineLabel.Size = new Size(640, 2);
            // OK is hidden, so the form only closes through Exit.
            bnOK1.Visible = false;
            bnExit1.Location = new Point(557, 424);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(SBank_Load);
            FormClosed += new FormClosedEventHandler(SBank_FormClosed);
        }

        private void AddColumn(string header, int width, string property, IToolTipProvider tip)
        {
            TreeColumn col = new TreeColumn();
            col.Header = header;
            col.Width = width;
            tvMain.Columns.Add(col);
            NodeTextBox box = new NodeTextBox();
            // The node control is bound to the column just added (Count - 1), so columns and
            // controls pair up in the order of the AddColumn calls.
            box.Column = tvMain.Columns.Count - 1;
            box.DataPropertyName = property;
            box.ToolTipProvider = tip;
            tvMain.NodeControls.Add(box);
        }

        private Button NewButton(string text, EventHandler click)
        {
            Button bn = new Button();
            bn.Text = text;
            bn.FlatStyle = FlatStyle.Flat;
            bn.Location = new Point(488, top);
            bn.Size = new Size(144, 26);
            bn.Click += click;
            Controls.Add(bn);
            top += 30;
            return bn;
        }

        private void SBank_Load(object sender, EventArgs e)
        {
            lblTitle.Text = shadow.Text = "Đề Thi " + PublicVars.CurPaperDescr;
            LoadPaper();
        }

        /// <summary>
        /// Reads the paper again (counts, lock, versions) and fills the tree with its questions,
        /// in groups when it has several.
        /// </summary>
        private void LoadPaper()
        {
            // Assigning CurPaper to itself runs the setter. The setter clears the paper's fields
            // and reads ID, counts, lock and HasSwapPaper from Subject again, so changes made by
            // other forms show up here.
            PublicVars.CurPaper = PublicVars.CurPaper;
            // Tooltips read from the exam's connection. QBank points this shared field at CnMain
            // while it is open.
            ToolTipProvider.conn = DbConnect.Connection;
            tvMain.DataNodes.Clear();
            SampleCommon.LoadSamplePaper(tvMain, PublicVars.CurPaperID);
            // GroupCount is 0 unless the paper has more than one group.
            GroupCount = SampleCommon.GroupCount > 1 ? SampleCommon.GroupCount : 0;
            PubFuncs.ReOrderQuest(tvMain);
            // The count is shown as chosen/planned. For example, "Số câu: 38/40" means 38
            // answerable questions of the 40 that were set.
            lblInfo.Text = "Kỳ thi: " + PublicVars.CurExamDescr + "     Môn thi: " + PublicVars.CurPaper + " - " +
                PublicVars.CurPaperDescr + "     Số câu: " + PublicVars.RealNumOfQuests + "/" + PublicVars.NumOfQuests;
            // Questions can be chosen only while the paper is unlocked and has no shuffled
            // versions. The answer-key card needs versions. Lock needs versions unless the paper
            // is already locked, in which case the button unlocks it.
            bnChoose.Enabled = !PublicVars.IsLocked && !PublicVars.HasSwapPaper;
            bnAnswerCard.Enabled = PublicVars.HasSwapPaper;
            bnLock.Enabled = PublicVars.HasSwapPaper || PublicVars.IsLocked;
            bnLock.Text = PublicVars.IsLocked ? "Mở khóa đề thi" : "Khóa đề thi";
        }

        private void bnChoose_Click(object sender, EventArgs e)
        {
            // Reloads only on Yes. The swap form below is always followed by a reload.
            if (ShowForm(new GetQuestions(tvMain)) == DialogResult.Yes) LoadPaper();
        }

        private void bnSwap_Click(object sender, EventArgs e)
        {
            ShowForm(new SwapList());
            LoadPaper();
        }

        private void bnPrintBank_Click(object sender, EventArgs e)
        {
            ArrayList list = new ArrayList();
            // Top-level nodes are either questions or group nodes, and a group's children are
            // added in its place. This flattens one level and leaves out the group nodes
            // themselves.
            foreach (Node n in tvMain.DataNodes)
            {
                if (n is QuestionNode) list.Add(n);
                else foreach (Node q in n.Nodes) list.Add(q);
            }
            PrintBank form = new PrintBank();
            form.list = (QuestionNode[])list.ToArray(typeof(QuestionNode));
            ShowForm(form);
        }

        /// <summary>The standard paper: the questions in their order, answers unmoved.</summary>
        private void bnPrintStd_Click(object sender, EventArgs e)
        {
            PrintStdSwap form = new PrintStdSwap();
            form.SwapOrStd = "Std";
            form.PaperIDs = new string[] { PublicVars.CurPaperID };
            ShowForm(form);
        }

        /// <summary>
        /// The blank answer sheet, or the answer-key cards of all versions.
        /// </summary>
        private void bnCard_Click(object sender, EventArgs e)
        {
            PrintCard form = new PrintCard("QPrintPreview.doc");
            // For the answer-key cards, PaperID collects the ToGuid ids of every version in
            // PaperNbr order, joined with commas. Three versions give "a,b,c". The blank sheet
            // leaves PaperID as it is.
            if (sender == bnAnswerCard)
            {
                form.IsAnswer = true;
                foreach (System.Data.DataRow r in DbConnect.Select("Select PaperID From SwapPaper Where SubjectID=" + PublicVars.CurPaperID + " Order By PaperNbr").Rows)
                    form.PaperID += (form.PaperID == "" ? "" : ",") + PubFuncs.ToGuid(r[0]);
            }
            ShowForm(form);
        }

        private void bnOptions_Click(object sender, EventArgs e)
        {
            SubOptions form = new SubOptions();
            form.SubjectID = PublicVars.CurPaperID;
            ShowForm(form);
        }

        private void bnPrintOptions_Click(object sender, EventArgs e)
        {
            SubPrintOptions form = new SubPrintOptions();
            form.SubjectID = PublicVars.CurPaperID;
            ShowForm(form);
        }

        /// <summary>
        /// Locks the paper and its versions on a date asked for, or unlocks them. A locked paper
        /// takes no new questions or versions.
        /// </summary>
        private void bnLock_Click(object sender, EventArgs e)
        {
            // The button toggles. Locking asks for a date, while unlocking writes a null date.
            bool locking = !PublicVars.IsLocked;
            object date = DBNull.Value;
            if (locking)
            {
                LockedForm form = new LockedForm();
                // Cancelling the date dialog leaves everything unchanged.
                if (ShowForm(form) != DialogResult.Yes) return;
                // Only the date part of the chosen value is stored.
                date = form.LockedDate.Value.Date;
            }
            // OleDb binds parameters by position, so the two parameters must stay in the order of
            // the ? marks. The versions are updated before the Subject row, and both statements
            // key on CurPaperID concatenated into the SQL.
            DbConnect.ExecSql("Update SwapPaper Set LockedYN=?, LockedDate=? Where SubjectID=" + PublicVars.CurPaperID,
                new OleDbParameter("LockedYN", locking), new OleDbParameter("LockedDate", date));
            DbConnect.ExecSql("Update Subject Set Locked=? Where SubjectID=" + PublicVars.CurPaperID,
                new OleDbParameter("Locked", locking));
            // Reloading re-reads IsLocked, which flips the button text and the enabled buttons.
            LoadPaper();
        }

        private void SBank_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The count is refreshed on close, because questions may have been chosen while the
            // form was open.
            PublicVars.RealNumOfQuests = PublicVars.CountQuestions(PublicVars.CurPaperID);
        }
    }
}
