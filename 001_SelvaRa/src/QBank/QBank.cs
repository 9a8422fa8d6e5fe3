/*
 * Shows the question bank of the subject in PublicVars.SubParentID as a multi-column tree and lets
 * the user add, edit and delete its questions. On Load the static ToolTipProvider.conn is pointed
 * at DbConnect.CnMain, and then InitList fills the tree and the question count. Each command
 * either opens QEditor or deletes rows, and then calls InitList again so the tree and the count
 * match the database. On close the tooltip connection is handed back to DbConnect.Connection,
 * because other forms share that static field and expect it to point at the exam's own data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using PmtSoft.Windows.Forms;
using SelvaRa.TreeHelper;
using SelvaRa.Question;

namespace SelvaRa.QBank
{
    /// <summary>
    /// The question bank of the subject PublicVars.SubParentID: its questions of System.dat in a
    /// tree (a group with its children), added, edited and deleted through QEditor.
    /// </summary>
    public class QBank : FormBase
    {
        /// <summary>Questions of the subject's bank, groups left out (QEditor counts them too).</summary>
        public static int QuestionCount = 0;
        private PmtTree tvMain;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem mnuAdd;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuDelete;

        public QBank()
        {
            // The tree is anchored on all four sides so it grows with the form, which has
            // AllowSizing set.
            tvMain = new PmtTree();
            tvMain.Location = new Point(0, 20);
            tvMain.Size = new Size(640, 420);
            tvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvMain.FullRowSelect = true;
            tvMain.ShowGrid = true;
            // Selection is limited to nodes under one parent, so a multi-row delete gets either
            // top-level items or children of a single group.
            tvMain.SelectionMode = TreeSelectionMode.MultiSameParent;
            // cols, props and widths are parallel arrays indexed by the same i: header, bound node
            // property and width. The loop runs to cols.Length, so the other two arrays must be at
            // least as long.
            string[] cols = { "Số câu", "Đáp án", "Số lựa chọn", "Đơn vị kiến thức", "Độ khó", "Đã ra đề" };
            string[] props = { "Descr", "TheAnswer", "NoOfAnswers", "QClass", "Diff", "Used" };
            int[] widths = { 120, 70, 90, 130, 100, 80 };
            for (int i = 0; i < cols.Length; i++)
            {
                TreeColumn col = new TreeColumn();
                col.Header = cols[i];
                col.Width = widths[i];
                tvMain.Columns.Add(col);
                NodeTextBox ctl = new NodeTextBox();
                ctl.Column = i;
                ctl.DataPropertyName = props[i];
                // Only the first column, the question number, shows a tooltip.
                if (i == 0) ctl.ToolTipProvider = new ToolTipProvider();
                tvMain.NodeControls.Add(ctl);
            }
            // Double-click and the Delete key reuse the menu handlers, so all three ways go
            // through the same checks.
            tvMain.DoubleClick += new EventHandler(mnuEdit_Click);
            tvMain.DeleteKeyDown += new EventHandler(mnuDelete_Click);
            contextMenu = new ContextMenuStrip();
            mnuAdd = new ToolStripMenuItem("Thêm câu hỏi", null, new EventHandler(mnuAdd_Click));
            mnuEdit = new ToolStripMenuItem("Sửa câu hỏi", null, new EventHandler(mnuEdit_Click));
            mnuDelete = new ToolStripMenuItem("Xóa câu hỏi", null, new EventHandler(mnuDelete_Click));
            contextMenu.Items.AddRange(new ToolStripItem[] { mnuAdd, mnuEdit, mnuDelete });
            // Edit and Delete are enabled only when a node is selected. Add stays enabled always.
            contextMenu.Opening += delegate { mnuEdit.Enabled = mnuDelete.Enabled = tvMain.SelectedNode != null; };
            tvMain.ContextMenuStrip = contextMenu;
            Controls.Add(tvMain);
            ClientSize = new Size(640, 500);
            panelHeader.Size = new Size(640, 20);
            LineLabel.Location = new Point(0, 444);
            LineLabel.Size = new Size(640, 2);
            LineLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            bnOK1.Text = "Thêm";
            bnOK1.Location = new Point(476, 452);
            bnExit1.Location = new Point(557, 452);
            bnOK1.Anchor = bnExit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The form's OK button, relabelled "Thêm", adds a question.
            bnOK1.Click += new EventHandler(mnuAdd_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = true;
            Load += new EventHandler(QBank_Load);
            // Load pointed the shared tooltip connection at the bank's database. This puts it back
            // on the exam connection when the form closes.
            FormClosed += delegate { ToolTipProvider.conn = DbConnect.Connection; };
        }

        private void QBank_Load(object sender, EventArgs e)
        {
            ToolTipProvider.conn = DbConnect.CnMain;
            lblTitle.Text = shadow.Text = "Ngân Hàng Câu Hỏi Môn " + PublicVars.SubParentDescr.ToUpper();
            InitList();
        }

        private void InitList()
        {
            // The subject's id is concatenated into the SQL as a GUID literal by ToGuid, and rows
            // come in QuestionNbr order.
            QuestionHelper.AddQuestionNodesFull(tvMain, "Select * From vQQuestionListBrief Where OSubjectID=" + PubFuncs.ToGuid(PublicVars.SubParentID) + " Order By QuestionNbr", true, null);
            // Counts only answerable questions. Group headers are left out by GroupYN<>true, and
            // the result is shown in the status bar.
            QuestionCount = (int)DbConnect.Select("Select Count(*) From Question Where OSubjectID=? And GroupYN<>true", DbConnect.CnMain,
                new OleDbParameter("@OSubjectID", PublicVars.SubParentID)).Rows[0][0];
            statusBarPanel1.Text = "Số câu hỏi: " + QuestionCount;
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            QEditor f = new QEditor();
            // A new question gets a fresh GUID and the next free number for the subject. The tree
            // is reloaded whatever the editor returns.
            f.QuestionID = PubFuncs.GetNewGUID();
            f.dbedQuestionID.Text = PubFuncs.QGetNextNbr(PublicVars.SubParentID);
            ShowForm(f);
            InitList();
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            QuestionNode node = tvMain.SelectedDataNode as QuestionNode;
            if (node == null) return;
            // A child question is edited through its group node, so QEditor always gets a whole
            // group or a stand-alone question.
            if (node.QuestionType == QuestionType.qtChild) node = node.Parent as QuestionNode;
            QEditor f = new QEditor();
            f.IsEdited = true;
            f.QuestionID = node.Id;
            f.CurrentQuestion = node;
            // Only a Yes from the editor reloads the tree.
            if (ShowForm(f) == DialogResult.Yes) InitList();
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode == null || MsgBox.Show("Xóa các câu hỏi đã chọn?", MsgBoxButton.YesNo) != DialogResult.Yes) return;
            foreach (TreeNodeAdv it in tvMain.SelectedNodes)
            {
                QuestionNode node = it.Tag as QuestionNode;
                // Child rows are skipped. Deleting a group also removes its children through the
                // ParentID=? condition, so a selection made up only of children deletes nothing.
                if (node.QuestionType == QuestionType.qtChild) continue;
                DbConnect.ExecSql("Delete From Question Where QuestionID=? Or ParentID=?", DbConnect.CnMain,
                    new OleDbParameter("@QuestionID", node.Id), new OleDbParameter("@ParentID", node.Id));
            }
            InitList();
        }
    }
}
