namespace SelvaRa
{
    partial class MainFormMix
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormMix));
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox5;
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox6;
            Aga.Controls.Tree.TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            Aga.Controls.Tree.TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            Aga.Controls.Tree.TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.made = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.tvExam = new Aga.Controls.Tree.PmtTree();
            this.popupExam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuExamAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExamDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExamEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExamRestoreSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExamRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuPack = new System.Windows.Forms.ToolStripMenuItem();
            this.lblExam = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvSubject = new Aga.Controls.Tree.PmtTree();
            this.popupSubject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSubAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubPaper = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFull1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubScanner = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFull2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubTask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFull3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSubMarker = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQSyn = new System.Windows.Forms.ToolStripMenuItem();
            this.tenmon = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.slthuc = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bnExamDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExamAdd = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnExamEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSubAdd = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnBank = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnQuit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnSys = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.popupSys = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bnTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.bnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepOnline1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStudent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSepOnline2 = new System.Windows.Forms.ToolStripSeparator();
            this.bnHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.bnRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.bnScore = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnEditTask = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnScanner = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.label4 = new System.Windows.Forms.Label();
            this.bnSubjectList = new PmtSoft.Windows.Forms.PmtMenuButton();
            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.popupExam.SuspendLayout();
            this.popupSubject.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.popupSys.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(0, 588);
            // 
            // shadow
            // 
            this.shadow.BackColor = System.Drawing.Color.Transparent;
            this.shadow.ForeColor = System.Drawing.Color.YellowGreen;
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Chọn Kỳ Thi - Môn Thi Xử Lý";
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
            this.bnOK1.Location = new System.Drawing.Point(343, 581);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(406, 581);
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 572);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Chọn Kỳ Thi - Môn Thi Xử Lý";
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.DataPropertyName = "NullString";
            nodeTextBox1.MaskedTexBox = null;
            // 
            // nodeTextBox2
            // 
            nodeTextBox2.Column = 1;
            nodeTextBox2.DataPropertyName = "Nbr";
            nodeTextBox2.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            nodeTextBox3.Column = 2;
            nodeTextBox3.DataPropertyName = "Descr";
            nodeTextBox3.MaskedTexBox = null;
            // 
            // nodeTextBox4
            // 
            nodeTextBox4.DataPropertyName = "NullString";
            nodeTextBox4.MaskedTexBox = null;
            // 
            // nodeTextBox5
            // 
            nodeTextBox5.Column = 2;
            nodeTextBox5.DataPropertyName = "Descr";
            nodeTextBox5.MaskedTexBox = null;
            // 
            // nodeTextBox6
            // 
            nodeTextBox6.Column = 4;
            nodeTextBox6.DataPropertyName = "NoOfQuestion";
            nodeTextBox6.MaskedTexBox = null;
            nodeTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // made
            // 
            this.made.Column = 1;
            this.made.DataPropertyName = "Nbr";
            this.made.MaskedTexBox = null;
            // 
            // tvExam
            // 
            this.tvExam.BackColor = System.Drawing.SystemColors.Window;
            this.tvExam.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 10;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã kỳ thi";
            treeColumn2.Width = 100;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "Tên kỳ thi";
            treeColumn3.Width = 250;
            this.tvExam.Columns.Add(treeColumn1);
            this.tvExam.Columns.Add(treeColumn2);
            this.tvExam.Columns.Add(treeColumn3);
            this.tvExam.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvExam.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvExam.ContextMenuStrip = this.popupExam;
            this.tvExam.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvExam.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvExam.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvExam.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvExam.ForeColor = System.Drawing.Color.Navy;
            this.tvExam.FullRowSelect = true;
            this.tvExam.GridLineColor = System.Drawing.Color.LightGray;
            this.tvExam.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvExam.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvExam.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvExam.Location = new System.Drawing.Point(0, 56);
            this.tvExam.Model = treeModel1;
            this.tvExam.Name = "tvExam";
            this.tvExam.NodeControls.Add(nodeTextBox1);
            this.tvExam.NodeControls.Add(nodeTextBox2);
            this.tvExam.NodeControls.Add(nodeTextBox3);
            this.tvExam.SelectedNode = null;
            this.tvExam.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvExam.ShowColumnHeader = true;
            this.tvExam.ShowGrid = true;
            this.tvExam.ShowLines = false;
            this.tvExam.Size = new System.Drawing.Size(283, 400);
            this.tvExam.TabIndex = 0;
            this.tvExam.TabStop = false;
            this.tvExam.UnselectWhenNullRow = false;
            this.tvExam.UseColumns = true;
            this.tvExam.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
            this.tvExam.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvExam_NodeMouseDoubleClick);
            this.tvExam.SelectionChanged += new System.EventHandler(this.tvExam_SelectionChanged);
            // 
            // popupExam
            // 
            this.popupExam.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupExam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExamAdd,
            this.toolStripSeparator9,
            this.mnuExamDelete,
            this.toolStripSeparator10,
            this.mnuExamEdit,
            this.mnuExamRestoreSep,
            this.mnuExamRestore,
            this.toolStripMenuItem2,
            this.mnuPack});
            this.popupExam.Name = "contextMenu";
            this.popupExam.Size = new System.Drawing.Size(209, 138);
            this.popupExam.Opening += new System.ComponentModel.CancelEventHandler(this.popupExam_Opening);
            // 
            // mnuExamAdd
            // 
            this.mnuExamAdd.Image = global::SelvaRa.Properties.Resources.add;
            this.mnuExamAdd.Name = "mnuExamAdd";
            this.mnuExamAdd.Size = new System.Drawing.Size(208, 22);
            this.mnuExamAdd.Text = "Thêm kỳ thi";
            this.mnuExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuExamDelete
            // 
            this.mnuExamDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.mnuExamDelete.Name = "mnuExamDelete";
            this.mnuExamDelete.Size = new System.Drawing.Size(208, 22);
            this.mnuExamDelete.Text = "Hủy kỳ thi";
            this.mnuExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuExamEdit
            // 
            this.mnuExamEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.mnuExamEdit.Name = "mnuExamEdit";
            this.mnuExamEdit.Size = new System.Drawing.Size(208, 22);
            this.mnuExamEdit.Text = "Sửa thông tin kỳ thi";
            this.mnuExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
            // 
            // mnuExamRestoreSep
            // 
            this.mnuExamRestoreSep.Name = "mnuExamRestoreSep";
            this.mnuExamRestoreSep.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuExamRestore
            // 
            this.mnuExamRestore.Image = global::SelvaRa.Properties.Resources.restore2;
            this.mnuExamRestore.Name = "mnuExamRestore";
            this.mnuExamRestore.Size = new System.Drawing.Size(208, 22);
            this.mnuExamRestore.Text = "Phục hồi kỳ thi mẫu";
            this.mnuExamRestore.Click += new System.EventHandler(this.mnuExamRestore_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuPack
            // 
            this.mnuPack.Image = global::SelvaRa.Properties.Resources.zip;
            this.mnuPack.Name = "mnuPack";
            this.mnuPack.Size = new System.Drawing.Size(208, 22);
            this.mnuPack.Text = "Tối ưu dữ liệu lưu trữ (pack)";
            this.mnuPack.Click += new System.EventHandler(this.mnuPack_Click);
            // 
            // lblExam
            // 
            this.lblExam.BackColor = System.Drawing.Color.White;
            this.lblExam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblExam.ForeColor = System.Drawing.Color.Red;
            this.lblExam.Location = new System.Drawing.Point(0, 24);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new System.Drawing.Size(282, 25);
            this.lblExam.TabIndex = 1;
            this.lblExam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kỳ thi đang xử lý";
            // 
            // lblSubject
            // 
            this.lblSubject.BackColor = System.Drawing.Color.White;
            this.lblSubject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSubject.ForeColor = System.Drawing.Color.Red;
            this.lblSubject.Location = new System.Drawing.Point(0, 24);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(468, 25);
            this.lblSubject.TabIndex = 2;
            this.lblSubject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Môn thi đang xử lý";
            // 
            // tvSubject
            // 
            this.tvSubject.BackColor = System.Drawing.SystemColors.Window;
            this.tvSubject.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "";
            treeColumn4.Width = 10;
            treeColumn5.BgColor = System.Drawing.Color.White;
            treeColumn5.Header = "Mã đề";
            treeColumn5.Width = 70;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "Tên đề chuẩn";
            treeColumn6.Width = 150;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "Môn học";
            treeColumn7.Width = 150;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "SL dự kiến";
            treeColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            treeColumn8.Width = 70;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "SL nhập";
            treeColumn9.Width = 55;
            this.tvSubject.Columns.Add(treeColumn4);
            this.tvSubject.Columns.Add(treeColumn5);
            this.tvSubject.Columns.Add(treeColumn6);
            this.tvSubject.Columns.Add(treeColumn7);
            this.tvSubject.Columns.Add(treeColumn8);
            this.tvSubject.Columns.Add(treeColumn9);
            this.tvSubject.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvSubject.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvSubject.ContextMenuStrip = this.popupSubject;
            this.tvSubject.Cursor = System.Windows.Forms.Cursors.Default;
            this.tvSubject.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSubject.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tvSubject.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSubject.ForeColor = System.Drawing.Color.Navy;
            this.tvSubject.FullRowSelect = true;
            this.tvSubject.GridLineColor = System.Drawing.Color.LightGray;
            this.tvSubject.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvSubject.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvSubject.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSubject.Location = new System.Drawing.Point(0, 56);
            this.tvSubject.MainColumn = 1;
            this.tvSubject.Model = treeModel2;
            this.tvSubject.Name = "tvSubject";
            this.tvSubject.NodeControls.Add(nodeTextBox4);
            this.tvSubject.NodeControls.Add(this.made);
            this.tvSubject.NodeControls.Add(nodeTextBox5);
            this.tvSubject.NodeControls.Add(this.tenmon);
            this.tvSubject.NodeControls.Add(nodeTextBox6);
            this.tvSubject.NodeControls.Add(this.slthuc);
            this.tvSubject.SelectedNode = null;
            this.tvSubject.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvSubject.ShowColumnHeader = true;
            this.tvSubject.ShowGrid = true;
            this.tvSubject.ShowLines = false;
            this.tvSubject.ShowNodeToolTips = true;
            this.tvSubject.Size = new System.Drawing.Size(467, 400);
            this.tvSubject.TabIndex = 1;
            this.tvSubject.TabStop = false;
            this.tvSubject.UnselectWhenNullRow = true;
            this.tvSubject.UseColumns = true;
            this.tvSubject.DeleteKeyDown += new System.EventHandler(this.tvExam_DeleteKeyDown);
            this.tvSubject.NodeMouseDoubleClick += new System.EventHandler<Aga.Controls.Tree.TreeNodeAdvMouseEventArgs>(this.tvSubject_NodeMouseDoubleClick);
            this.tvSubject.SelectionChanged += new System.EventHandler(this.tvSubject_SelectionChanged);
            // 
            // popupSubject
            // 
            this.popupSubject.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupSubject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSubAdd,
            this.toolStripSeparator2,
            this.mnuSubDelete,
            this.toolStripSeparator1,
            this.mnuSubEdit,
            this.toolStripMenuItem1,
            this.mnuSubPaper,
            this.mnuFull1,
            this.mnuSubScanner,
            this.mnuFull2,
            this.mnuSubTask,
            this.mnuFull3,
            this.mnuSubMarker,
            this.toolStripMenuItem3,
            this.mnuQSyn});
            this.popupSubject.Name = "contextMenu";
            this.popupSubject.Size = new System.Drawing.Size(171, 222);
            this.popupSubject.Opening += new System.ComponentModel.CancelEventHandler(this.popupSubject_Opening);
            // 
            // mnuSubAdd
            // 
            this.mnuSubAdd.Image = global::SelvaRa.Properties.Resources.add1;
            this.mnuSubAdd.Name = "mnuSubAdd";
            this.mnuSubAdd.Size = new System.Drawing.Size(170, 22);
            this.mnuSubAdd.Text = "Thêm đề thi chuẩn";
            this.mnuSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubDelete
            // 
            this.mnuSubDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.mnuSubDelete.Name = "mnuSubDelete";
            this.mnuSubDelete.Size = new System.Drawing.Size(170, 22);
            this.mnuSubDelete.Text = "Hủy đề thi chuẩn";
            this.mnuSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubEdit
            // 
            this.mnuSubEdit.Image = global::SelvaRa.Properties.Resources.edit;
            this.mnuSubEdit.Name = "mnuSubEdit";
            this.mnuSubEdit.Size = new System.Drawing.Size(170, 22);
            this.mnuSubEdit.Text = "Sửa thông tin";
            this.mnuSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubPaper
            // 
            this.mnuSubPaper.Image = global::SelvaRa.Properties.Resources.hoanvi;
            this.mnuSubPaper.Name = "mnuSubPaper";
            this.mnuSubPaper.Size = new System.Drawing.Size(170, 22);
            this.mnuSubPaper.Text = "Xem/Sửa && In đề thi";
            this.mnuSubPaper.Click += new System.EventHandler(this.bnBank_Click);
            // 
            // mnuFull1
            // 
            this.mnuFull1.Name = "mnuFull1";
            this.mnuFull1.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubScanner
            // 
            this.mnuSubScanner.Image = global::SelvaRa.Properties.Resources.scan;
            this.mnuSubScanner.Name = "mnuSubScanner";
            this.mnuSubScanner.Size = new System.Drawing.Size(170, 22);
            this.mnuSubScanner.Text = "Nhận dạng bài làm";
            this.mnuSubScanner.Click += new System.EventHandler(this.bnScanner_Click);
            // 
            // mnuFull2
            // 
            this.mnuFull2.Name = "mnuFull2";
            this.mnuFull2.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubTask
            // 
            this.mnuSubTask.Image = global::SelvaRa.Properties.Resources.exam;
            this.mnuSubTask.Name = "mnuSubTask";
            this.mnuSubTask.Size = new System.Drawing.Size(170, 22);
            this.mnuSubTask.Text = "Xử lý bài thi";
            this.mnuSubTask.Click += new System.EventHandler(this.bnEditTask_Click);
            // 
            // mnuFull3
            // 
            this.mnuFull3.Name = "mnuFull3";
            this.mnuFull3.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuSubMarker
            // 
            this.mnuSubMarker.Image = global::SelvaRa.Properties.Resources.score;
            this.mnuSubMarker.Name = "mnuSubMarker";
            this.mnuSubMarker.Size = new System.Drawing.Size(170, 22);
            this.mnuSubMarker.Text = "Chấm thi";
            this.mnuSubMarker.Click += new System.EventHandler(this.bnScore_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
            // 
            // mnuQSyn
            // 
            this.mnuQSyn.Name = "mnuQSyn";
            this.mnuQSyn.Size = new System.Drawing.Size(170, 22);
            this.mnuQSyn.Text = "Đồng bộ câu hỏi";
            this.mnuQSyn.Click += new System.EventHandler(this.mnuQBank_Click);
            // 
            // tenmon
            // 
            this.tenmon.Column = 3;
            this.tenmon.DataPropertyName = "ParentDescr";
            this.tenmon.MaskedTexBox = null;
            // 
            // slthuc
            // 
            this.slthuc.Column = 5;
            this.slthuc.DataPropertyName = "RealNumOfQuests";
            this.slthuc.MaskedTexBox = null;
            this.slthuc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(-5, 530);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(809, 1);
            this.label3.TabIndex = 72;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(18, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvExam);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.lblExam);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tvSubject);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.lblSubject);
            this.splitContainer1.Size = new System.Drawing.Size(758, 456);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.SplitterWidth = 8;
            this.splitContainer1.TabIndex = 73;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // bnExamDelete
            // 
            this.bnExamDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnExamDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamDelete.FadingSpeed = 35;
            this.bnExamDelete.FlatAppearance.BorderSize = 0;
            this.bnExamDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnExamDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnExamDelete.Image = ((System.Drawing.Image)(resources.GetObject("bnExamDelete.Image")));
            this.bnExamDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamDelete.ImageOffset = 0;
            this.bnExamDelete.IsPressed = false;
            this.bnExamDelete.KeepPress = false;
            this.bnExamDelete.Location = new System.Drawing.Point(221, 497);
            this.bnExamDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExamDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamDelete.Name = "bnExamDelete";
            this.bnExamDelete.Radius = 4;
            this.bnExamDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnExamDelete.Size = new System.Drawing.Size(79, 26);
            this.bnExamDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnExamDelete.SplitDistance = 0;
            this.bnExamDelete.TabIndex = 3;
            this.bnExamDelete.Text = "Hủy";
            this.bnExamDelete.Title = "";
            this.bnExamDelete.UseVisualStyleBackColor = true;
            this.bnExamDelete.Click += new System.EventHandler(this.bnExamDelete_Click);
            // 
            // bnExamAdd
            // 
            this.bnExamAdd.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnExamAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamAdd.FadingSpeed = 35;
            this.bnExamAdd.FlatAppearance.BorderSize = 0;
            this.bnExamAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnExamAdd.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnExamAdd.Image = ((System.Drawing.Image)(resources.GetObject("bnExamAdd.Image")));
            this.bnExamAdd.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamAdd.ImageOffset = 0;
            this.bnExamAdd.IsPressed = false;
            this.bnExamAdd.KeepPress = false;
            this.bnExamAdd.Location = new System.Drawing.Point(18, 497);
            this.bnExamAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExamAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamAdd.Name = "bnExamAdd";
            this.bnExamAdd.Radius = 4;
            this.bnExamAdd.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnExamAdd.Size = new System.Drawing.Size(79, 26);
            this.bnExamAdd.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnExamAdd.SplitDistance = 0;
            this.bnExamAdd.TabIndex = 1;
            this.bnExamAdd.Text = "Thêm";
            this.bnExamAdd.Title = "";
            this.bnExamAdd.UseVisualStyleBackColor = true;
            this.bnExamAdd.Click += new System.EventHandler(this.bnExamAdd_Click);
            // 
            // bnExamEdit
            // 
            this.bnExamEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnExamEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnExamEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnExamEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnExamEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnExamEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnExamEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnExamEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnExamEdit.FadingSpeed = 35;
            this.bnExamEdit.FlatAppearance.BorderSize = 0;
            this.bnExamEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnExamEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnExamEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnExamEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.bnExamEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnExamEdit.ImageOffset = 0;
            this.bnExamEdit.IsPressed = false;
            this.bnExamEdit.KeepPress = false;
            this.bnExamEdit.Location = new System.Drawing.Point(118, 497);
            this.bnExamEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnExamEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnExamEdit.Name = "bnExamEdit";
            this.bnExamEdit.Radius = 4;
            this.bnExamEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnExamEdit.Size = new System.Drawing.Size(79, 26);
            this.bnExamEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnExamEdit.SplitDistance = 0;
            this.bnExamEdit.TabIndex = 2;
            this.bnExamEdit.Text = "Sửa";
            this.bnExamEdit.Title = "";
            this.bnExamEdit.UseVisualStyleBackColor = true;
            this.bnExamEdit.Click += new System.EventHandler(this.bnExamEdit_Click);
            // 
            // bnSubDelete
            // 
            this.bnSubDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnSubDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubDelete.FadingSpeed = 35;
            this.bnSubDelete.FlatAppearance.BorderSize = 0;
            this.bnSubDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnSubDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSubDelete.Image = global::SelvaRa.Properties.Resources.DELETE;
            this.bnSubDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubDelete.ImageOffset = 0;
            this.bnSubDelete.IsPressed = false;
            this.bnSubDelete.KeepPress = false;
            this.bnSubDelete.Location = new System.Drawing.Point(523, 497);
            this.bnSubDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubDelete.Name = "bnSubDelete";
            this.bnSubDelete.Radius = 4;
            this.bnSubDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnSubDelete.Size = new System.Drawing.Size(89, 26);
            this.bnSubDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnSubDelete.SplitDistance = 0;
            this.bnSubDelete.TabIndex = 6;
            this.bnSubDelete.Text = "Hủy";
            this.bnSubDelete.Title = "";
            this.bnSubDelete.UseVisualStyleBackColor = true;
            this.bnSubDelete.Click += new System.EventHandler(this.bnSubDelete_Click);
            // 
            // bnSubEdit
            // 
            this.bnSubEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnSubEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubEdit.FadingSpeed = 35;
            this.bnSubEdit.FlatAppearance.BorderSize = 0;
            this.bnSubEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnSubEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSubEdit.Image = global::SelvaRa.Properties.Resources.kedit;
            this.bnSubEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubEdit.ImageOffset = 0;
            this.bnSubEdit.IsPressed = false;
            this.bnSubEdit.KeepPress = false;
            this.bnSubEdit.Location = new System.Drawing.Point(420, 498);
            this.bnSubEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubEdit.Name = "bnSubEdit";
            this.bnSubEdit.Radius = 4;
            this.bnSubEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnSubEdit.Size = new System.Drawing.Size(89, 26);
            this.bnSubEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnSubEdit.SplitDistance = 0;
            this.bnSubEdit.TabIndex = 5;
            this.bnSubEdit.Text = "Sửa";
            this.bnSubEdit.Title = "";
            this.bnSubEdit.UseVisualStyleBackColor = true;
            this.bnSubEdit.Click += new System.EventHandler(this.bnSubEdit_Click);
            // 
            // bnSubAdd
            // 
            this.bnSubAdd.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubAdd.BackColor = System.Drawing.Color.Transparent;
            this.bnSubAdd.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubAdd.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubAdd.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubAdd.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubAdd.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubAdd.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubAdd.FadingSpeed = 35;
            this.bnSubAdd.FlatAppearance.BorderSize = 0;
            this.bnSubAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubAdd.ForeColor = System.Drawing.Color.Navy;
            this.bnSubAdd.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSubAdd.Image = ((System.Drawing.Image)(resources.GetObject("bnSubAdd.Image")));
            this.bnSubAdd.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubAdd.ImageOffset = 0;
            this.bnSubAdd.IsPressed = false;
            this.bnSubAdd.KeepPress = false;
            this.bnSubAdd.Location = new System.Drawing.Point(320, 497);
            this.bnSubAdd.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubAdd.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubAdd.Name = "bnSubAdd";
            this.bnSubAdd.Radius = 4;
            this.bnSubAdd.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnSubAdd.Size = new System.Drawing.Size(89, 26);
            this.bnSubAdd.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnSubAdd.SplitDistance = 0;
            this.bnSubAdd.TabIndex = 4;
            this.bnSubAdd.Text = "Thêm";
            this.bnSubAdd.Title = "";
            this.bnSubAdd.UseVisualStyleBackColor = true;
            this.bnSubAdd.Click += new System.EventHandler(this.bnSubAdd_Click);
            // 
            // bnBank
            // 
            this.bnBank.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnBank.BackColor = System.Drawing.Color.Transparent;
            this.bnBank.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnBank.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnBank.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnBank.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnBank.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnBank.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnBank.FadingSpeed = 35;
            this.bnBank.FlatAppearance.BorderSize = 0;
            this.bnBank.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnBank.ForeColor = System.Drawing.Color.Navy;
            this.bnBank.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnBank.Image = global::SelvaRa.Properties.Resources.make_print;
            this.bnBank.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnBank.ImageOffset = 0;
            this.bnBank.IsPressed = false;
            this.bnBank.KeepPress = false;
            this.bnBank.Location = new System.Drawing.Point(673, 497);
            this.bnBank.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnBank.MenuPos = new System.Drawing.Point(0, 0);
            this.bnBank.Name = "bnBank";
            this.bnBank.Radius = 4;
            this.bnBank.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnBank.Size = new System.Drawing.Size(103, 26);
            this.bnBank.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnBank.SplitDistance = 0;
            this.bnBank.TabIndex = 7;
            this.bnBank.Text = "Tạo/In đề thi";
            this.bnBank.Title = "";
            this.bnBank.UseVisualStyleBackColor = true;
            this.bnBank.Click += new System.EventHandler(this.bnBank_Click);
            // 
            // bnQuit
            // 
            this.bnQuit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnQuit.BackColor = System.Drawing.Color.Transparent;
            this.bnQuit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnQuit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnQuit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnQuit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnQuit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnQuit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnQuit.FadingSpeed = 35;
            this.bnQuit.FlatAppearance.BorderSize = 0;
            this.bnQuit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnQuit.ForeColor = System.Drawing.Color.Navy;
            this.bnQuit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnQuit.Image = global::SelvaRa.Properties.Resources.off;
            this.bnQuit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnQuit.ImageOffset = 0;
            this.bnQuit.IsPressed = false;
            this.bnQuit.KeepPress = false;
            this.bnQuit.Location = new System.Drawing.Point(673, 541);
            this.bnQuit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnQuit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnQuit.Name = "bnQuit";
            this.bnQuit.Radius = 4;
            this.bnQuit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnQuit.Size = new System.Drawing.Size(103, 26);
            this.bnQuit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnQuit.SplitDistance = 0;
            this.bnQuit.TabIndex = 12;
            this.bnQuit.Text = "Thoát";
            this.bnQuit.Title = "";
            this.bnQuit.UseVisualStyleBackColor = true;
            this.bnQuit.Click += new System.EventHandler(this.bnQuit_Click);
            // 
            // bnSys
            // 
            this.bnSys.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.ToDown;
            this.bnSys.BackColor = System.Drawing.Color.Transparent;
            this.bnSys.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSys.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSys.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSys.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSys.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSys.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSys.ContextMenuStrip = this.popupSys;
            this.bnSys.FadingSpeed = 35;
            this.bnSys.FlatAppearance.BorderSize = 0;
            this.bnSys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSys.ForeColor = System.Drawing.Color.Navy;
            this.bnSys.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSys.Image = global::SelvaRa.Properties.Resources.system;
            this.bnSys.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSys.ImageOffset = 0;
            this.bnSys.IsPressed = false;
            this.bnSys.KeepPress = false;
            this.bnSys.Location = new System.Drawing.Point(17, 541);
            this.bnSys.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSys.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSys.Name = "bnSys";
            this.bnSys.Radius = 4;
            this.bnSys.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnSys.Size = new System.Drawing.Size(92, 26);
            this.bnSys.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnSys.SplitDistance = 16;
            this.bnSys.TabIndex = 8;
            this.bnSys.Text = "Hệ thống";
            this.bnSys.Title = "";
            this.bnSys.UseVisualStyleBackColor = true;
            this.bnSys.Click += new System.EventHandler(this.bnSys_Click);
            // 
            // popupSys
            // 
            this.popupSys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.popupSys.Font = new System.Drawing.Font("Tahoma", 8F);
            this.popupSys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnTemplate,
            this.bnAbout,
            this.mnuSepOnline1,
            this.mnuOnline,
            this.mnuSepOnline2,
            this.bnHelp,
            this.bnRestore});
            this.popupSys.Name = "popupSys";
            this.popupSys.Size = new System.Drawing.Size(176, 126);
            // 
            // bnTemplate
            // 
            this.bnTemplate.Image = global::SelvaRa.Properties.Resources.gtk_paste;
            this.bnTemplate.Name = "bnTemplate";
            this.bnTemplate.Size = new System.Drawing.Size(175, 22);
            this.bnTemplate.Text = "Định dạng trang mẫu";
            this.bnTemplate.Click += new System.EventHandler(this.bnTemplate_Click);
            // 
            // bnAbout
            // 
            this.bnAbout.Image = global::SelvaRa.Properties.Resources.about;
            this.bnAbout.Name = "bnAbout";
            this.bnAbout.Size = new System.Drawing.Size(175, 22);
            this.bnAbout.Text = "Thông tin sản phẩm";
            this.bnAbout.Click += new System.EventHandler(this.bnAbout_Click);
            // 
            // mnuSepOnline1
            // 
            this.mnuSepOnline1.Name = "mnuSepOnline1";
            this.mnuSepOnline1.Size = new System.Drawing.Size(172, 6);
            // 
            // mnuOnline
            // 
            this.mnuOnline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStudent,
            this.mnuSetting});
            this.mnuOnline.Name = "mnuOnline";
            this.mnuOnline.Size = new System.Drawing.Size(175, 22);
            this.mnuOnline.Text = "Cấu hình thi online";
            // 
            // mnuStudent
            // 
            this.mnuStudent.Name = "mnuStudent";
            this.mnuStudent.Size = new System.Drawing.Size(169, 22);
            this.mnuStudent.Text = "Danh sách sinh viên";
            this.mnuStudent.Click += new System.EventHandler(this.mnuStudent_Click);
            // 
            // mnuSetting
            // 
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Size = new System.Drawing.Size(169, 22);
            this.mnuSetting.Text = "Chuẩn bị kỳ thi";
            this.mnuSetting.Click += new System.EventHandler(this.mnuSetting_Click);
            // 
            // mnuSepOnline2
            // 
            this.mnuSepOnline2.Name = "mnuSepOnline2";
            this.mnuSepOnline2.Size = new System.Drawing.Size(172, 6);
            // 
            // bnHelp
            // 
            this.bnHelp.Image = global::SelvaRa.Properties.Resources.Help3;
            this.bnHelp.Name = "bnHelp";
            this.bnHelp.Size = new System.Drawing.Size(175, 22);
            this.bnHelp.Text = "Hướng dẫn sử dụng";
            this.bnHelp.Click += new System.EventHandler(this.bnHelp_Click);
            // 
            // bnRestore
            // 
            this.bnRestore.Image = global::SelvaRa.Properties.Resources.restore2;
            this.bnRestore.Name = "bnRestore";
            this.bnRestore.Size = new System.Drawing.Size(175, 22);
            this.bnRestore.Text = "Phục hồi kỳ thi mẫu";
            this.bnRestore.Click += new System.EventHandler(this.mnuExamRestore_Click);
            // 
            // bnScore
            // 
            this.bnScore.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnScore.BackColor = System.Drawing.Color.Transparent;
            this.bnScore.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnScore.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnScore.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnScore.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnScore.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnScore.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnScore.FadingSpeed = 35;
            this.bnScore.FlatAppearance.BorderSize = 0;
            this.bnScore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnScore.ForeColor = System.Drawing.Color.Navy;
            this.bnScore.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnScore.Image = global::SelvaRa.Properties.Resources.score;
            this.bnScore.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnScore.ImageOffset = 0;
            this.bnScore.IsPressed = false;
            this.bnScore.KeepPress = false;
            this.bnScore.Location = new System.Drawing.Point(523, 541);
            this.bnScore.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnScore.MenuPos = new System.Drawing.Point(0, 0);
            this.bnScore.Name = "bnScore";
            this.bnScore.Radius = 4;
            this.bnScore.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnScore.Size = new System.Drawing.Size(89, 26);
            this.bnScore.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnScore.SplitDistance = 0;
            this.bnScore.TabIndex = 11;
            this.bnScore.Text = "Chấm thi";
            this.bnScore.Title = "";
            this.bnScore.UseVisualStyleBackColor = true;
            this.bnScore.Click += new System.EventHandler(this.bnScore_Click);
            // 
            // bnEditTask
            // 
            this.bnEditTask.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnEditTask.BackColor = System.Drawing.Color.Transparent;
            this.bnEditTask.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnEditTask.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnEditTask.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnEditTask.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnEditTask.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnEditTask.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnEditTask.FadingSpeed = 35;
            this.bnEditTask.FlatAppearance.BorderSize = 0;
            this.bnEditTask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEditTask.ForeColor = System.Drawing.Color.Navy;
            this.bnEditTask.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnEditTask.Image = ((System.Drawing.Image)(resources.GetObject("bnEditTask.Image")));
            this.bnEditTask.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnEditTask.ImageOffset = 0;
            this.bnEditTask.IsPressed = false;
            this.bnEditTask.KeepPress = false;
            this.bnEditTask.Location = new System.Drawing.Point(420, 541);
            this.bnEditTask.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnEditTask.MenuPos = new System.Drawing.Point(0, 0);
            this.bnEditTask.Name = "bnEditTask";
            this.bnEditTask.Radius = 4;
            this.bnEditTask.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnEditTask.Size = new System.Drawing.Size(89, 26);
            this.bnEditTask.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnEditTask.SplitDistance = 0;
            this.bnEditTask.TabIndex = 10;
            this.bnEditTask.Text = "Xử lý";
            this.bnEditTask.Title = "";
            this.bnEditTask.UseVisualStyleBackColor = true;
            this.bnEditTask.Click += new System.EventHandler(this.bnEditTask_Click);
            // 
            // bnScanner
            // 
            this.bnScanner.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnScanner.BackColor = System.Drawing.Color.Transparent;
            this.bnScanner.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnScanner.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnScanner.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnScanner.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnScanner.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnScanner.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnScanner.FadingSpeed = 35;
            this.bnScanner.FlatAppearance.BorderSize = 0;
            this.bnScanner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnScanner.ForeColor = System.Drawing.Color.Navy;
            this.bnScanner.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnScanner.Image = global::SelvaRa.Properties.Resources.scan;
            this.bnScanner.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnScanner.ImageOffset = 0;
            this.bnScanner.IsPressed = false;
            this.bnScanner.KeepPress = false;
            this.bnScanner.Location = new System.Drawing.Point(320, 541);
            this.bnScanner.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnScanner.MenuPos = new System.Drawing.Point(0, 0);
            this.bnScanner.Name = "bnScanner";
            this.bnScanner.Radius = 4;
            this.bnScanner.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnScanner.Size = new System.Drawing.Size(89, 26);
            this.bnScanner.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnScanner.SplitDistance = 0;
            this.bnScanner.TabIndex = 9;
            this.bnScanner.Text = "Nhận dạng";
            this.bnScanner.Title = "";
            this.bnScanner.UseVisualStyleBackColor = true;
            this.bnScanner.Click += new System.EventHandler(this.bnScanner_Click);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label4.ForeColor = System.Drawing.Color.Navy;
            this.label4.Location = new System.Drawing.Point(308, 498);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1, 22);
            this.label4.TabIndex = 74;
            // 
            // bnSubjectList
            // 
            this.bnSubjectList.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.bnSubjectList.BackColor = System.Drawing.Color.Transparent;
            this.bnSubjectList.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSubjectList.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSubjectList.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSubjectList.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSubjectList.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSubjectList.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSubjectList.FadingSpeed = 35;
            this.bnSubjectList.FlatAppearance.BorderSize = 0;
            this.bnSubjectList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSubjectList.ForeColor = System.Drawing.Color.Navy;
            this.bnSubjectList.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnSubjectList.Image = ((System.Drawing.Image)(resources.GetObject("bnSubjectList.Image")));
            this.bnSubjectList.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnSubjectList.ImageOffset = 0;
            this.bnSubjectList.IsPressed = false;
            this.bnSubjectList.KeepPress = false;
            this.bnSubjectList.Location = new System.Drawing.Point(118, 541);
            this.bnSubjectList.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubjectList.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubjectList.Name = "bnSubjectList";
            this.bnSubjectList.Radius = 4;
            this.bnSubjectList.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
            this.bnSubjectList.Size = new System.Drawing.Size(182, 26);
            this.bnSubjectList.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
            this.bnSubjectList.SplitDistance = 0;
            this.bnSubjectList.TabIndex = 78;
            this.bnSubjectList.Text = "Môn học-Ngân hàng câu hỏi";
            this.bnSubjectList.Title = "";
            this.bnSubjectList.UseVisualStyleBackColor = true;
            this.bnSubjectList.Click += new System.EventHandler(this.bnSubjectList_Click);
            // 
            // MainFormMix
            // 
            this.AllowSizing = false;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(794, 572);
            this.Controls.Add(this.bnSubjectList);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bnQuit);
            this.Controls.Add(this.bnScore);
            this.Controls.Add(this.bnEditTask);
            this.Controls.Add(this.bnScanner);
            this.Controls.Add(this.bnSys);
            this.Controls.Add(this.bnBank);
            this.Controls.Add(this.bnSubDelete);
            this.Controls.Add(this.bnSubEdit);
            this.Controls.Add(this.bnSubAdd);
            this.Controls.Add(this.bnExamDelete);
            this.Controls.Add(this.bnExamEdit);
            this.Controls.Add(this.bnExamAdd);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label3);
            this.Name = "MainFormMix";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.MainFormMix_Load);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.bnExamAdd, 0);
            this.Controls.SetChildIndex(this.bnExamEdit, 0);
            this.Controls.SetChildIndex(this.bnExamDelete, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnSubAdd, 0);
            this.Controls.SetChildIndex(this.bnSubEdit, 0);
            this.Controls.SetChildIndex(this.bnSubDelete, 0);
            this.Controls.SetChildIndex(this.bnBank, 0);
            this.Controls.SetChildIndex(this.bnSys, 0);
            this.Controls.SetChildIndex(this.bnScanner, 0);
            this.Controls.SetChildIndex(this.bnEditTask, 0);
            this.Controls.SetChildIndex(this.bnScore, 0);
            this.Controls.SetChildIndex(this.bnQuit, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.bnSubjectList, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.popupExam.ResumeLayout(false);
            this.popupSubject.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.popupSys.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
