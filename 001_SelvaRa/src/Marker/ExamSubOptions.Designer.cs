namespace SelvaRa.Marker
{
	partial class ExamSubOptions
	{
		private System.ComponentModel.IContainer components = null;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel6;
		private System.Windows.Forms.NumericUpDown nNo2;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel8;
		private System.Windows.Forms.NumericUpDown nFrom2;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel7;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel9;
		private System.Windows.Forms.NumericUpDown nFrom1;
		private System.Windows.Forms.NumericUpDown nNo1;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel3;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		private PmtSoft.Windows.Forms.PmtCheckBox chkSkipSwapCheck;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
		private System.Windows.Forms.NumericUpDown nNoQuests;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExamSubOptions));
			this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.pmtLabel6 = new PmtSoft.Windows.Forms.PmtLabel();
			this.nNo2 = new System.Windows.Forms.NumericUpDown();
			this.pmtLabel8 = new PmtSoft.Windows.Forms.PmtLabel();
			this.nFrom2 = new System.Windows.Forms.NumericUpDown();
			this.pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
			this.nFrom1 = new System.Windows.Forms.NumericUpDown();
			this.nNo1 = new System.Windows.Forms.NumericUpDown();
			this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.chkSkipSwapCheck = new PmtSoft.Windows.Forms.PmtCheckBox();
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.nNoQuests = new System.Windows.Forms.NumericUpDown();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nNoQuests)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-13, 285);
			this.LineLabel.Size = new System.Drawing.Size(435, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(358, 20);
			this.shadow.Text = "Tùy Chọn Môn Thi";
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
			this.bnOK1.Location = new System.Drawing.Point(202, 301);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(280, 300);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(368, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 337);
			this.stInfo.Size = new System.Drawing.Size(368, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 248;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(358, 20);
			this.lblTitle.Text = "Tùy Chọn Môn Thi";
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From Subject";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
			new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
			new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
			new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
			new System.Data.OleDb.OleDbParameter("Prefix", System.Data.OleDb.OleDbType.VarChar, 0, "Prefix"),
			new System.Data.OleDb.OleDbParameter("NoOfAnswersMin", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswersMin"),
			new System.Data.OleDb.OleDbParameter("NoOfAnswersMax", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswersMax"),
			new System.Data.OleDb.OleDbParameter("CrtdDate", System.Data.OleDb.OleDbType.Date, 0, "CrtdDate"),
			new System.Data.OleDb.OleDbParameter("CrtdUser", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdUser"),
			new System.Data.OleDb.OleDbParameter("CrtdPC", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdPC"),
			new System.Data.OleDb.OleDbParameter("CrtdProg", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdProg"),
			new System.Data.OleDb.OleDbParameter("LUpdProg", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdProg"),
			new System.Data.OleDb.OleDbParameter("LUpdDate", System.Data.OleDb.OleDbType.Date, 0, "LUpdDate"),
			new System.Data.OleDb.OleDbParameter("LUpdUser", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdUser"),
			new System.Data.OleDb.OleDbParameter("LUpdPC", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdPC"),
			new System.Data.OleDb.OleDbParameter("f_comucdo", System.Data.OleDb.OleDbType.Boolean, 0, "f_comucdo")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
			new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
			new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
			new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
			new System.Data.OleDb.OleDbParameter("Prefix", System.Data.OleDb.OleDbType.VarChar, 0, "Prefix"),
			new System.Data.OleDb.OleDbParameter("NoOfAnswersMin", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswersMin"),
			new System.Data.OleDb.OleDbParameter("NoOfAnswersMax", System.Data.OleDb.OleDbType.Integer, 0, "NoOfAnswersMax"),
			new System.Data.OleDb.OleDbParameter("CrtdDate", System.Data.OleDb.OleDbType.Date, 0, "CrtdDate"),
			new System.Data.OleDb.OleDbParameter("CrtdUser", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdUser"),
			new System.Data.OleDb.OleDbParameter("CrtdPC", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdPC"),
			new System.Data.OleDb.OleDbParameter("CrtdProg", System.Data.OleDb.OleDbType.VarChar, 0, "CrtdProg"),
			new System.Data.OleDb.OleDbParameter("LUpdProg", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdProg"),
			new System.Data.OleDb.OleDbParameter("LUpdDate", System.Data.OleDb.OleDbType.Date, 0, "LUpdDate"),
			new System.Data.OleDb.OleDbParameter("LUpdUser", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdUser"),
			new System.Data.OleDb.OleDbParameter("LUpdPC", System.Data.OleDb.OleDbType.VarChar, 0, "LUpdPC"),
			new System.Data.OleDb.OleDbParameter("f_comucdo", System.Data.OleDb.OleDbType.Boolean, 0, "f_comucdo"),
			new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = Original_SubjectID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
			new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// OleDbDataAdapter
			// 
			this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
			new System.Data.Common.DataTableMapping("Table", "Subject", new System.Data.Common.DataColumnMapping[] {
						new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
						new System.Data.Common.DataColumnMapping("SubjectNbr", "SubjectNbr"),
						new System.Data.Common.DataColumnMapping("Descr", "Descr"),
						new System.Data.Common.DataColumnMapping("Prefix", "Prefix"),
						new System.Data.Common.DataColumnMapping("NoOfAnswersMin", "NoOfAnswersMin"),
						new System.Data.Common.DataColumnMapping("NoOfAnswersMax", "NoOfAnswersMax"),
						new System.Data.Common.DataColumnMapping("CrtdDate", "CrtdDate"),
						new System.Data.Common.DataColumnMapping("CrtdUser", "CrtdUser"),
						new System.Data.Common.DataColumnMapping("CrtdPC", "CrtdPC"),
						new System.Data.Common.DataColumnMapping("CrtdProg", "CrtdProg"),
						new System.Data.Common.DataColumnMapping("LUpdProg", "LUpdProg"),
						new System.Data.Common.DataColumnMapping("LUpdDate", "LUpdDate"),
						new System.Data.Common.DataColumnMapping("LUpdUser", "LUpdUser"),
						new System.Data.Common.DataColumnMapping("LUpdPC", "LUpdPC"),
						new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
			this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// pmtLabel6
			// 
			this.pmtLabel6.AutoSize = true;
			this.pmtLabel6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel6.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel6.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel6.Location = new System.Drawing.Point(174, 110);
			this.pmtLabel6.Name = "pmtLabel6";
			this.pmtLabel6.Size = new System.Drawing.Size(40, 13);
			this.pmtLabel6.TabIndex = 94;
			this.pmtLabel6.Text = "Từ câu";
			// 
			// nNo2
			// 
			this.nNo2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nNo2.ForeColor = System.Drawing.Color.Navy;
			this.nNo2.Location = new System.Drawing.Point(242, 170);
			this.nNo2.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nNo2.Name = "nNo2";
			this.nNo2.Size = new System.Drawing.Size(52, 20);
			this.nNo2.TabIndex = 99;
			this.nNo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// pmtLabel8
			// 
			this.pmtLabel8.AutoSize = true;
			this.pmtLabel8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel8.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel8.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel8.Location = new System.Drawing.Point(247, 109);
			this.pmtLabel8.Name = "pmtLabel8";
			this.pmtLabel8.Size = new System.Drawing.Size(39, 13);
			this.pmtLabel8.TabIndex = 98;
			this.pmtLabel8.Text = "Số câu";
			// 
			// nFrom2
			// 
			this.nFrom2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nFrom2.ForeColor = System.Drawing.Color.Navy;
			this.nFrom2.Location = new System.Drawing.Point(168, 171);
			this.nFrom2.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nFrom2.Name = "nFrom2";
			this.nFrom2.Size = new System.Drawing.Size(53, 20);
			this.nFrom2.TabIndex = 97;
			this.nFrom2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// pmtLabel7
			// 
			this.pmtLabel7.AutoSize = true;
			this.pmtLabel7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel7.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel7.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel7.Location = new System.Drawing.Point(81, 132);
			this.pmtLabel7.Name = "pmtLabel7";
			this.pmtLabel7.Size = new System.Drawing.Size(60, 13);
			this.pmtLabel7.TabIndex = 92;
			this.pmtLabel7.Text = "Tùy chọn 1";
			// 
			// pmtLabel9
			// 
			this.pmtLabel9.AutoSize = true;
			this.pmtLabel9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel9.Location = new System.Drawing.Point(81, 173);
			this.pmtLabel9.Name = "pmtLabel9";
			this.pmtLabel9.Size = new System.Drawing.Size(60, 13);
			this.pmtLabel9.TabIndex = 96;
			this.pmtLabel9.Text = "Tùy chọn 2";
			// 
			// nFrom1
			// 
			this.nFrom1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nFrom1.ForeColor = System.Drawing.Color.Navy;
			this.nFrom1.Location = new System.Drawing.Point(168, 130);
			this.nFrom1.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nFrom1.Name = "nFrom1";
			this.nFrom1.Size = new System.Drawing.Size(53, 20);
			this.nFrom1.TabIndex = 93;
			this.nFrom1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nFrom1.Paint += new System.Windows.Forms.PaintEventHandler(this.nFrom1_Paint);
			// 
			// nNo1
			// 
			this.nNo1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nNo1.ForeColor = System.Drawing.Color.Navy;
			this.nNo1.Location = new System.Drawing.Point(242, 129);
			this.nNo1.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nNo1.Name = "nNo1";
			this.nNo1.Size = new System.Drawing.Size(52, 20);
			this.nNo1.TabIndex = 95;
			this.nNo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// pmtLabel3
			// 
			this.pmtLabel3.AutoSize = true;
			this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel3.Location = new System.Drawing.Point(35, 90);
			this.pmtLabel3.Name = "pmtLabel3";
			this.pmtLabel3.Size = new System.Drawing.Size(132, 13);
			this.pmtLabel3.TabIndex = 107;
			this.pmtLabel3.Text = "Phần lựa chọn của thí sinh";
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel1.Location = new System.Drawing.Point(35, 215);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new System.Drawing.Size(108, 13);
			this.pmtLabel1.TabIndex = 108;
			this.pmtLabel1.Text = "Phần tùy chọn mã đề";
			// 
			// chkSkipSwapCheck
			// 
			this.chkSkipSwapCheck.AutoSize = true;
			this.chkSkipSwapCheck.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkSkipSwapCheck.ForeColor = System.Drawing.Color.DarkBlue;
			this.chkSkipSwapCheck.Location = new System.Drawing.Point(84, 242);
			this.chkSkipSwapCheck.Name = "chkSkipSwapCheck";
			this.chkSkipSwapCheck.Size = new System.Drawing.Size(129, 17);
			this.chkSkipSwapCheck.TabIndex = 109;
			this.chkSkipSwapCheck.Text = "Không kiểm tra mã đề";
			this.chkSkipSwapCheck.UseVisualStyleBackColor = true;
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(35, 53);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(56, 13);
			this.pmtLabel2.TabIndex = 110;
			this.pmtLabel2.Text = "Số câu hỏi";
			// 
			// nNoQuests
			// 
			this.nNoQuests.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nNoQuests.ForeColor = System.Drawing.Color.Navy;
			this.nNoQuests.Location = new System.Drawing.Point(168, 46);
			this.nNoQuests.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nNoQuests.Name = "nNoQuests";
			this.nNoQuests.Size = new System.Drawing.Size(53, 20);
			this.nNoQuests.TabIndex = 0;
			this.nNoQuests.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// ExamSubOptions
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(368, 337);
			this.Controls.Add(this.nNoQuests);
			this.Controls.Add(this.pmtLabel2);
			this.Controls.Add(this.chkSkipSwapCheck);
			this.Controls.Add(this.pmtLabel1);
			this.Controls.Add(this.pmtLabel3);
			this.Controls.Add(this.pmtLabel6);
			this.Controls.Add(this.nNo2);
			this.Controls.Add(this.nFrom1);
			this.Controls.Add(this.nNo1);
			this.Controls.Add(this.pmtLabel8);
			this.Controls.Add(this.pmtLabel9);
			this.Controls.Add(this.nFrom2);
			this.Controls.Add(this.pmtLabel7);
			this.Name = "ExamSubOptions";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.ExamSubOptions_Load);
			this.Controls.SetChildIndex(this.pmtLabel7, 0);
			this.Controls.SetChildIndex(this.nFrom2, 0);
			this.Controls.SetChildIndex(this.pmtLabel9, 0);
			this.Controls.SetChildIndex(this.pmtLabel8, 0);
			this.Controls.SetChildIndex(this.nNo1, 0);
			this.Controls.SetChildIndex(this.nFrom1, 0);
			this.Controls.SetChildIndex(this.nNo2, 0);
			this.Controls.SetChildIndex(this.pmtLabel6, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.pmtLabel3, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.pmtLabel1, 0);
			this.Controls.SetChildIndex(this.chkSkipSwapCheck, 0);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.nNoQuests, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nFrom1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nNo1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nNoQuests)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
