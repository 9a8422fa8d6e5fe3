using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using PmtSoft.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SelvaRa;
using System.Data.OleDb;
using System.Data;
using SelvaRa.TreeHelper;
using SelvaRa.QBank;

namespace SelvaRa.Lists
{
	public class SubjectList : FormBase
    {
		private SplitContainer splitContainer1;
		private NodeTextBox nodeTextBox1;
		private NodeTextBox nodeTextBox2;
		private NodeTextBox nodeTextBox3;
		private NodeTextBox nodeTextBox4;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem mnuAddSub;
		private ToolStripMenuItem mnuEditSub;
		private ToolStripMenuItem mnuDelete;
		public PmtTree tvMain;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem mnuClassAdd;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuBank;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem mnuMatrix;
        private System.ComponentModel.IContainer components = null;
        
        public SubjectList()
        {
            InitializeComponent();
        }

		private void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		private void LoadClass(Node sub){
			DataTable tbl =
				DbConnect.Select("Select * From QClass Where subjectId=" + sub.Id+" order by classnbr" , DbConnect.CnMain );
			sub.Nodes.Clear();
			foreach (DataRow rw in tbl.Rows) {
				SelvaRa.TreeHelper.ClassNode class1 = new ClassNode(PubFuncs.ToGuid(rw["ClassID"]));
				class1.Nbr = rw["ClassNbr"].ToString();
				class1.Descr = rw["Descr"].ToString ();
				class1.SubjectID = sub.Id;
				sub.Nodes.Add(class1);
			}
		}
		
		private void InitList()
		{
			DataTable tbl =
				DbConnect.Select("Select * From Subject Order by SubjectNbr",DbConnect.CnMain);
			tvMain.DataNodes.Clear();
			SubjectNode sub;
			foreach (DataRow rw in tbl.Rows)
			{
				sub = new SubjectNode();
				sub.Id = PubFuncs.ToGuid(rw["SubjectID"].ToString());
				sub.Nbr = rw["SubjectNbr"].ToString();
				sub.Descr = rw["Descr"].ToString();
				sub.NoOfQuestion = rw["NoOfQuestions"].ToString();
				sub.AnswerOption = (bool)rw["AnswerOption"];
				LoadClass(sub);
				tvMain.DataNodes.Add(sub);
			}
		}
		
		#region event
		private void SubjectList_Load(object sender, EventArgs e)
		{
			InitList();
		}

		private void mnuitAddSubject_Click(object sender, EventArgs e)
		{
			SubEditor frm = new SubEditor();
			if (frm.ShowDialog(this) == DialogResult.Yes)
				InitList();
		}

		private void mnuitEdit_Click(object sender, EventArgs e)
		{
			DialogResult rst;
			if (tvMain.SelectedDataNode is SubjectNode) {
				SubEditor frm = new SubEditor();
				frm.SubjectID = tvMain.SelectedDataNode.Id;
                rst = ShowForm(frm);
			} else {
				ClassEditor frm = new ClassEditor();
				frm.SubjID = tvMain.SelectedDataNode.Parent.Id;
				frm.ClassID = tvMain.SelectedDataNode.Id;
                rst = ShowForm(frm);
			}
			if (rst == DialogResult.Yes)
				InitList();
		}

		private void mnuitDelete_Click(object sender, EventArgs e)
		{
			if (MsgBox.Show("Xóa các mục đã chọn?" , MsgBoxButton.YesNo )!= DialogResult.Yes) return;
			if (tvMain.SelectedDataNode is SubjectNode)
			{
				if (!CheckExams(true))
				{
					MsgBox.Show("Môn học đã được ra đề thi, phải xóa ở các kỳ thi trước!");
					return;
				}
				if (!CheckSubjDel())
				{
					if (MsgBox.Show("Môn thi đã có câu hỏi, tiếp tục xóa!" , MsgBoxButton.YesNo) !=DialogResult.Yes) return;
				}
				foreach (TreeNodeAdv it in tvMain.SelectedNodes)
				{
					DbConnect.ExecSql("Delete From Subject Where SubjectID=" + PubFuncs.ToGuid((it.Tag as Node).Id),DbConnect.CnMain);
					if ((it.Tag as SubjectNode).Nbr == PublicVars.CurPaper)
					{
						PublicVars.CurPaper = "";
					}
				}
			}
			else
			{
				if (!CheckExams(false))
				{
					MsgBox.Show("Đơn vị kiến thức đã có trong đề thi, phải xóa ở các kỳ thi trước!");
					return;
				}
				if (!CheckClassDel())
				{
					if (MsgBox.Show("Đơn vị kiến thức đã có câu hỏi, tiếp tục xóa!" , MsgBoxButton.YesNo) != DialogResult.Yes)
						return;
				}
				foreach (TreeNodeAdv it in tvMain.SelectedNodes)
				{
					if ((it.Tag as ClassNode).Nbr == "00")
					{
						if (MsgBox.Show("Không thể xóa đơn vị mặc định (00). Tiếp tục?", MsgBoxButton.YesNo)!= DialogResult.Yes) return;
					}
				}
				foreach (TreeNodeAdv it in tvMain.SelectedNodes)
				{
					if ((it.Tag as ClassNode).Nbr != "00")
					{
						DbConnect.ExecSql("Delete From QClass Where ClassID="+PubFuncs.ToGuid((it.Tag as Node).Id),DbConnect.CnMain);
					}
				}
			}
			InitList();
		}

		private bool CheckSubjDel()
		{
			return CheckDelete("OSubjectID");
		}

		private bool CheckClassDel()
		{
			return CheckDelete("ClassID");
		}
		
		private bool CheckDelete(string idName)
		{
			DataTable tbl;
			foreach (TreeNodeAdv it in tvMain.SelectedNodes)
			{
				tbl = DbConnect.Select("Select 1 From Question Where " + idName + "=" + (it.Tag as Node).Id,DbConnect.CnMain);
				if (tbl.Rows.Count > 0) return false;
			}
			return true;
		}

		private bool CheckExams(bool issub)
		{
			DataTable tbl;
			DataTable tbl2 = DbConnect.Select("Select * From Exam",DbConnect.CnMain);
			string conStr = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=";
			OleDbConnection cn;
			foreach (DataRow rw in tbl2.Rows) 	{
				cn = new OleDbConnection(conStr + PublicVars.DataDir +@"\" + rw["ExamNbr"].ToString() + @"\Data.dat" );
				foreach (TreeNodeAdv it in tvMain.SelectedNodes)
				{
					try
					{
						if (issub) 	tbl = DbConnect.Select("Select 1 From Subject Where ParentID=" + PubFuncs.ToGuid((it.Tag as Node).Id),cn);
						else 		tbl = DbConnect.Select("Select 1 From Question Where ClassID=" + PubFuncs.ToGuid((it.Tag as Node).Id),cn);
						if (tbl.Rows.Count > 0) return false;
					}
					catch {}
				}
			}
			return true;
		}

		private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
		    foreach (ToolStripItem it in contextMenu.Items) it.Enabled = false;
			if (tvMain.SelectedNode == null)
			{
				mnuAddSub.	   Enabled = true;
			}
			else if (tvMain.SelectedNodes.Count > 1)
			{
				mnuDelete.Enabled = true;
			}
			else
			{
				mnuDelete.Enabled = true;
				mnuAddSub.Enabled = true;
				mnuMatrix.Enabled = tvMain.SelectedNodes.Count == 1;
				if (tvMain.SelectedNodes.Count == 1)	mnuEditSub.Enabled = true;
				mnuClassAdd.Enabled = tvMain.SelectedNodes.Count == 1;
				mnuBank.Enabled = tvMain.SelectedNodes.Count == 1 || tvMain.SelectedDataNode is ClassNode;
			}
		}

		protected override void RunCmdDefault() {
			if (tvMain.SelectedNodes.Count == 0)
			{
				MsgBox.Show("Chưa chọn môn!");
				return;
			}
			DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void bnOK1_Click(object sender, EventArgs e) {
			RunCmdDefault();
		}

		private void mnuClassAdd_Click(object sender, EventArgs e) {
			string id = tvMain.SelectedDataNode.Id;
			if (tvMain.SelectedDataNode is ClassNode) id = tvMain.SelectedDataNode.Parent.Id;
			ClassEditor frm = new ClassEditor();
			frm.SubjID = id;
			if (ShowForm(frm) == DialogResult.Yes)
				InitList();
		}

		private void mnuBank_Click(object sender, EventArgs e) {
			QBank.QBank frm = new QBank.QBank();
			if (tvMain.SelectedDataNode is SubjectNode)
			{
				PublicVars.SubParentID = tvMain.SelectedDataNode.Id;
				PublicVars.SubParentDescr = (tvMain.SelectedDataNode as SubjectNode).Descr;
			}
			else
			{
				PublicVars.SubParentID = tvMain.SelectedDataNode.Parent.Id;
				PublicVars.SubParentDescr = (tvMain.SelectedDataNode.Parent as SubjectNode).Descr;
			}
            ShowForm(frm);
		}

		private void mnuMatrix_Click(object sender, EventArgs e) {
			MatrixList frm = new MatrixList();
			if (tvMain.SelectedDataNode is SubjectNode)
			{
				PublicVars.SubParentID = tvMain.SelectedDataNode.Id;
				PublicVars.SubParentDescr = (tvMain.SelectedDataNode as SubjectNode).Descr;
			}
			else
			{
				PublicVars.SubParentID = tvMain.SelectedDataNode.Parent.Id;
				PublicVars.SubParentDescr = (tvMain.SelectedDataNode.Parent as SubjectNode).Descr;
			}
            ShowForm(frm);
		}

		private void tvMain_DeleteKeyDown(object sender, EventArgs e) {
			if (tvMain.SelectedDataNode!= null)
				mnuitDelete_Click(null ,null);
		}

		private void tvMain_DoubleClick(object sender, EventArgs e) {
			if (tvMain.SelectedDataNode != null)
				mnuitEdit_Click(null, null);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
        
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectList));
			Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
			Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tvMain = new Aga.Controls.Tree.PmtTree();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuAddSub = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuClassAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuEditSub = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuBank = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuMatrix = new System.Windows.Forms.ToolStripMenuItem();
			this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(555, 20);
			this.shadow.Text = "Danh Mục Môn Học/Đơn Vị Kiến Thức";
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
			this.bnOK1.Location = new System.Drawing.Point(391, 525);
			this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(476, 525);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(565, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 26);
			this.stInfo.Size = new System.Drawing.Size(565, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 445;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(555, 20);
			this.lblTitle.Text = "Danh Mục Môn Học/Đơn Vị Kiến Thức";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 26);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvMain);
			this.splitContainer1.Size = new System.Drawing.Size(565, 542);
			this.splitContainer1.SplitterDistance = 476;
			this.splitContainer1.TabIndex = 2;
			// 
			// tvMain
			// 
			this.tvMain.BackColor = System.Drawing.SystemColors.Window;
			this.tvMain.BgHeaderColor = System.Drawing.SystemColors.Control;
			treeColumn1.BgColor = System.Drawing.Color.White;
			treeColumn1.Header = "Mã";
			treeColumn1.Width = 100;
			treeColumn2.BgColor = System.Drawing.Color.White;
			treeColumn2.Header = "Tên";
			treeColumn2.Width = 250;
			treeColumn3.BgColor = System.Drawing.Color.White;
			treeColumn3.Header = "Số lựa chọn";
			treeColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			treeColumn3.Width = 100;
			treeColumn4.BgColor = System.Drawing.Color.White;
			treeColumn4.Header = "Số câu hỏi";
			treeColumn4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			treeColumn4.Width = 100;
			this.tvMain.Columns.Add(treeColumn1);
			this.tvMain.Columns.Add(treeColumn2);
			this.tvMain.Columns.Add(treeColumn3);
			this.tvMain.Columns.Add(treeColumn4);
			this.tvMain.ColumnTextColor = System.Drawing.Color.Navy;
			this.tvMain.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.tvMain.ContextMenuStrip = this.contextMenu;
			this.tvMain.Cursor = System.Windows.Forms.Cursors.Default;
			this.tvMain.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
			this.tvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvMain.DragDropMarkColor = System.Drawing.Color.Black;
			this.tvMain.ForeColor = System.Drawing.Color.Navy;
			this.tvMain.FullRowSelect = true;
			this.tvMain.GridLineColor = System.Drawing.Color.LightGray;
			this.tvMain.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.tvMain.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
			this.tvMain.LineColor = System.Drawing.SystemColors.ControlDark;
			this.tvMain.Location = new System.Drawing.Point(0, 0);
			this.tvMain.Model = treeModel1;
			this.tvMain.Name = "tvMain";
			this.tvMain.NodeControls.Add(this.nodeTextBox2);
			this.tvMain.NodeControls.Add(this.nodeTextBox1);
			this.tvMain.NodeControls.Add(this.nodeTextBox3);
			this.tvMain.NodeControls.Add(this.nodeTextBox4);
			this.tvMain.SelectedNode = null;
			this.tvMain.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
			this.tvMain.ShowColumnHeader = true;
			this.tvMain.ShowGrid = true;
			this.tvMain.Size = new System.Drawing.Size(565, 476);
			this.tvMain.TabIndex = 0;
			this.tvMain.UnselectWhenNullRow = true;
			this.tvMain.UseColumns = true;
			this.tvMain.DeleteKeyDown += new System.EventHandler(this.tvMain_DeleteKeyDown);
			this.tvMain.DoubleClick += new System.EventHandler(this.tvMain_DoubleClick);
			// 
			// contextMenu
			// 
			this.contextMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddSub,
            this.toolStripSeparator3,
            this.mnuClassAdd,
            this.toolStripSeparator1,
            this.mnuEditSub,
            this.toolStripSeparator2,
            this.mnuDelete,
            this.toolStripMenuItem1,
            this.mnuBank,
            this.toolStripMenuItem2,
            this.mnuMatrix});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(191, 166);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// mnuAddSub
			// 
			this.mnuAddSub.Name = "mnuAddSub";
			this.mnuAddSub.Size = new System.Drawing.Size(190, 22);
			this.mnuAddSub.Text = "Thêm môn học";
			this.mnuAddSub.Click += new System.EventHandler(this.mnuitAddSubject_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(187, 6);
			// 
			// mnuClassAdd
			// 
			this.mnuClassAdd.Name = "mnuClassAdd";
			this.mnuClassAdd.Size = new System.Drawing.Size(190, 22);
			this.mnuClassAdd.Text = "Thêm đơn vị kiến thức";
			this.mnuClassAdd.Click += new System.EventHandler(this.mnuClassAdd_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
			// 
			// mnuEditSub
			// 
			this.mnuEditSub.Name = "mnuEditSub";
			this.mnuEditSub.Size = new System.Drawing.Size(190, 22);
			this.mnuEditSub.Text = "Sửa thông tin";
			this.mnuEditSub.Click += new System.EventHandler(this.mnuitEdit_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(187, 6);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(190, 22);
			this.mnuDelete.Text = "Hủy";
			this.mnuDelete.Click += new System.EventHandler(this.mnuitDelete_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(187, 6);
			// 
			// mnuBank
			// 
			this.mnuBank.Name = "mnuBank";
			this.mnuBank.Size = new System.Drawing.Size(190, 22);
			this.mnuBank.Text = "Ngân hàng câu hỏi";
			this.mnuBank.Click += new System.EventHandler(this.mnuBank_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(187, 6);
			// 
			// mnuMatrix
			// 
			this.mnuMatrix.Name = "mnuMatrix";
			this.mnuMatrix.Size = new System.Drawing.Size(190, 22);
			this.mnuMatrix.Text = "Ma trận chọn đề";
			this.mnuMatrix.Click += new System.EventHandler(this.mnuMatrix_Click);
			// 
			// nodeTextBox2
			// 
			this.nodeTextBox2.DataPropertyName = "Nbr";
			this.nodeTextBox2.MaskedTexBox = null;
			// 
			// nodeTextBox1
			// 
			this.nodeTextBox1.Column = 1;
			this.nodeTextBox1.DataPropertyName = "Descr";
			this.nodeTextBox1.MaskedTexBox = null;
			// 
			// nodeTextBox3
			// 
			this.nodeTextBox3.Column = 2;
			this.nodeTextBox3.DataPropertyName = "NoOfAnswersMax";
			this.nodeTextBox3.MaskedTexBox = null;
			this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// nodeTextBox4
			// 
			this.nodeTextBox4.Column = 3;
			this.nodeTextBox4.DataPropertyName = "NoOfQuestion";
			this.nodeTextBox4.MaskedTexBox = null;
			this.nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// SubjectList
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(565, 568);
			this.Controls.Add(this.splitContainer1);
			this.Name = "SubjectList";
			this.Text = "RalvaLio v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
			this.Load += new System.EventHandler(this.SubjectList_Load);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.splitContainer1, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
