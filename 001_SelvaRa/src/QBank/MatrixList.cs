/*
 * Lists the exam matrices whose SubjectID equals PublicVars.SubParentID in a three-column tree and
 * lets the user add, edit, delete and open their details. InitList is the one reload path: it
 * re-queries the Matrix table and rebuilds every tree node, and the add, edit and delete handlers
 * call it after a change is confirmed. The context menu enables its items from the current
 * selection, while the Delete key and double-click reuse the menu handlers. OK closes the form
 * with Yes only when at least one node is selected.
 */
#region
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SelvaRa.TreeHelper;
using Aga.Controls.Tree;
using PmtSoft.Windows.Forms;
using PmtSoft.Utilities;
using PmtSoft.Data;
#endregion

namespace SelvaRa.QBank
{
    public partial class MatrixList : FormBase
    {
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuAddSub;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuEditSub;
        private System.Windows.Forms.ToolStripMenuItem mnuDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuDetail;
        /// <summary>
        /// Its node text boxes bind the Nbr, Descr and NoOfQuestion properties of MatrixNode to
        /// columns 0, 1 and 2.
        /// </summary>
        public Aga.Controls.Tree.PmtTree tvMain;

        public MatrixList()
        {
            InitializeComponent();
        }


        private void bnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears the nodes before adding, so repeated calls rebuild the list rather than appending
        /// duplicates; an empty result leaves an empty tree.
        /// </summary>
        private void InitList()
        {
            DataTable tbl = DbConnect.Select("Select * From Matrix Where SubjectID=?", DbConnect.CnMain, new OleDbParameter("@SubjectID", PublicVars.SubParentID));
            tvMain.DataNodes.Clear();
            foreach (DataRow dr in tbl.Rows)
            {
                // The node Id comes from MatrixID, and the edit, detail and delete handlers later
                // use it as the record key.
                MatrixNode n = new MatrixNode(PubFuncs.ToGuid(dr["MatrixID"].ToString()));
                n.Nbr = dr["MatrixNbr"].ToString();
                n.Descr = dr["Descr"].ToString();
                n.NoOfQuestion=dr["NoOfQuestions"].ToString();
                tvMain.DataNodes.Add(n);
            }
        }

        /// <summary>
        /// The list is filled before the title is set, and both depend on PublicVars being set
        /// before the form loads.
        /// </summary>
        private void MatrixList_Load(object sender, System.EventArgs e)
        {
            InitList();
            lblTitle.Text = "Danh Sách Ma Trận Môn "+PublicVars.SubParentDescr.ToUpper();
        }

        /// <summary>
        /// No MatrixID is passed, so the editor opens for a new record; the list reloads only when
        /// the editor returns Yes.
        /// </summary>
        private void mnuitAddSubject_Click(object sender, System.EventArgs e)
        {
            MatrixEditor f = new MatrixEditor();
            if (f.ShowDialog(this) == DialogResult.Yes) InitList();
        }

        private void mnuitEdit_Click(object sender, System.EventArgs e)
        {
            MatrixEditor f = new MatrixEditor();
            f.MatrixID = tvMain.SelectedDataNode.Id;
            DialogResult r = f.ShowDialog(this);
            if (r == DialogResult.Yes) InitList();		
		}

        /// <summary>
        /// Deletes one row per selected node, then reloads once after the loop instead of once per
        /// row.
        /// </summary>
        private void mnuitDelete_Click(object sender, System.EventArgs e)
        {
            if (MsgBox.Show("Xóa các mục đã chọn?", MsgBoxButton.YesNo) != DialogResult.Yes) return;
            foreach (TreeNodeAdv nd in tvMain.SelectedNodes)
                DbConnect.ExecSql("Delete From Matrix Where MatrixID=?", DbConnect.CnMain, new OleDbParameter("@MatrixID", (nd.Tag as Node).Id));
            InitList();
        }

        /// <summary>
        /// Disables every item first, then enables by selection: none gives Add only; several give
        /// Delete only; one gives Delete, Add and Detail, plus Edit when its Level is not 2.
        /// </summary>
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (ToolStripItem item in contextMenu.Items)
                item.Enabled = false;
            if (tvMain.SelectedNode == null)
            { 
                mnuAddSub.Enabled = true; 
            }
            else  if (tvMain.SelectedNodes.Count > 1)
            { 
                mnuDelete.Enabled = true; 
            }
            else
            {
                mnuDelete.Enabled = true;
                mnuAddSub.Enabled = true;
                mnuDetail.Enabled = true;
                if (tvMain.SelectedNodes.Count == 1 && tvMain.SelectedNode.Level != 2) mnuEditSub.Enabled = true; 
            }
        }

		protected override void RunCmdDefault()
		{
            // Only an empty selection is rejected; with one or more nodes selected the form closes
            // with DialogResult.Yes.
            if (tvMain.SelectedNodes.Count == 0) { MsgBox.Show("Chưa chọn môn!"); return; }
            DialogResult = DialogResult.Yes; Close();
		}

        private void bnOK1_Click(object sender, System.EventArgs e)
        {
            RunCmdDefault();
        }

        /// <summary>
        /// The selected node's Id, Nbr and Descr prefill the detail form.
        /// </summary>
        private void mnuDetail_Click(object sender, System.EventArgs e)
        {
            MatrixDetail f = new MatrixDetail();
            f.MatrixID = tvMain.SelectedDataNode.Id;
            f.txtPaperDescr.Text = (tvMain.SelectedDataNode as MatrixNode).Descr;
            f.txtPaperID.Text = (tvMain.SelectedDataNode as MatrixNode).Nbr;

            // On Yes the total from txtSum is copied into the node's question count directly,
            // without calling InitList.
            if (ShowForm(f) == DialogResult.Yes)
            { 
              (tvMain.SelectedDataNode as MatrixNode).NoOfQuestion= f.txtSum.Text;
            }
        }

        /// <summary>
        /// The null sender and args are safe to pass because the delete handler ignores both.
        /// </summary>
        private void tvMain_DeleteKeyDown(object sender, System.EventArgs e)
        {
            if (tvMain.SelectedDataNode != null) mnuitDelete_Click(null, null);
        }

        private void tvMain_DoubleClick(object sender, System.EventArgs e)
        {
            if (tvMain.SelectedDataNode != null) mnuitEdit_Click(null, null);
        }
    }
}
