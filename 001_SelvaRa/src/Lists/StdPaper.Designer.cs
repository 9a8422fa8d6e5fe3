using PmtSoft.Windows.Forms;
namespace SelvaRa.Lists
{
    partial class StdPaper
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StdPaper));
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtNbr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtDescr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nNoOfAnswers = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.nNoOfQuestions = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel5 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nNo1 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel6 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nFrom1 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nNo2 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel8 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nFrom2 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel10 = new PmtSoft.Windows.Forms.PmtLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.R5 = new System.Windows.Forms.RadioButton();
            this.R4 = new System.Windows.Forms.RadioButton();
            this.R3 = new System.Windows.Forms.RadioButton();
            this.R2 = new System.Windows.Forms.RadioButton();
            this.R1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblSub = new PmtSoft.Windows.Forms.PmtLabel();
            this.cboParentSubj = new System.Windows.Forms.ComboBox();
            this.bnSubjectList = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.txt1 = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel11 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txt2 = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel12 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txt3 = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel13 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txt4 = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel14 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txt5 = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel15 = new PmtSoft.Windows.Forms.PmtLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nTime = new System.Windows.Forms.NumericUpDown();
            this.lblTime = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel16 = new PmtSoft.Windows.Forms.PmtLabel();
            this.gpTime = new PmtSoft.Windows.Forms.PmtGroupBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime)).BeginInit();
            this.gpTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LineLabel.Location = new System.Drawing.Point(-13, 415);
            this.LineLabel.Size = new System.Drawing.Size(566, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(541, 20);
            this.shadow.Text = "Thêm/Sửa Đề Thi Chuẩn";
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
            this.bnOK1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(362, 438);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(440, 438);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(551, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 482);
            this.stInfo.Size = new System.Drawing.Size(551, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 431;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(541, 20);
            this.lblTitle.Text = "Thêm/Sửa Đề Thi Chuẩn";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(31, 44);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(82, 13);
            this.pmtLabel1.TabIndex = 2;
            this.pmtLabel1.Text = "Mã đề chuẩn";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(128, 41);
            this.txtNbr.MaxLength = 50;
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(109, 20);
            this.txtNbr.TabIndex = 1;
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(31, 78);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(87, 13);
            this.pmtLabel2.TabIndex = 7;
            this.pmtLabel2.Text = "Tên đề chuẩn";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(128, 75);
            this.txtDescr.MaxLength = 100;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(281, 20);
            this.txtDescr.TabIndex = 2;
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From Subject";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr], [text1], [text2], [te" +
                "xt3], [text4], [text5]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ?, [text1] = ?, " +
                "[text2] = ?, [text3] = ?, [text4] = ?, [text5] = ? WHERE ([SubjectID] = ?)";
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("text1", System.Data.OleDb.OleDbType.VarWChar, 0, "text1"),
            new System.Data.OleDb.OleDbParameter("text2", System.Data.OleDb.OleDbType.VarWChar, 0, "text2"),
            new System.Data.OleDb.OleDbParameter("text3", System.Data.OleDb.OleDbType.VarWChar, 0, "text3"),
            new System.Data.OleDb.OleDbParameter("text4", System.Data.OleDb.OleDbType.VarWChar, 0, "text4"),
            new System.Data.OleDb.OleDbParameter("text5", System.Data.OleDb.OleDbType.VarWChar, 0, "text5"),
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
                        new System.Data.Common.DataColumnMapping("text1", "text1"),
                        new System.Data.Common.DataColumnMapping("text2", "text2"),
                        new System.Data.Common.DataColumnMapping("text3", "text3"),
                        new System.Data.Common.DataColumnMapping("text4", "text4"),
                        new System.Data.Common.DataColumnMapping("text5", "text5"),
                        new System.Data.Common.DataColumnMapping("f_comucdo", "f_comucdo")})});
            this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(146, 57);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(75, 13);
            this.pmtLabel3.TabIndex = 71;
            this.pmtLabel3.Text = "Số lựa chọn";
            // 
            // nNoOfAnswers
            // 
            this.nNoOfAnswers.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfAnswers.Location = new System.Drawing.Point(233, 55);
            this.nNoOfAnswers.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nNoOfAnswers.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nNoOfAnswers.Name = "nNoOfAnswers";
            this.nNoOfAnswers.Size = new System.Drawing.Size(109, 20);
            this.nNoOfAnswers.TabIndex = 72;
            this.nNoOfAnswers.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // pmtLabel4
            // 
            this.pmtLabel4.AutoSize = true;
            this.pmtLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel4.Location = new System.Drawing.Point(14, 125);
            this.pmtLabel4.Name = "pmtLabel4";
            this.pmtLabel4.Size = new System.Drawing.Size(113, 13);
            this.pmtLabel4.TabIndex = 73;
            this.pmtLabel4.Text = "Làm tròn điểm đến";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.rad0);
            this.groupBox1.Location = new System.Drawing.Point(49, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 49);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Checked = true;
            this.rad3.ForeColor = System.Drawing.Color.Navy;
            this.rad3.Location = new System.Drawing.Point(224, 21);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(40, 17);
            this.rad3.TabIndex = 3;
            this.rad3.TabStop = true;
            this.rad3.Text = "0.5";
            this.rad3.UseVisualStyleBackColor = true;
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.ForeColor = System.Drawing.Color.Navy;
            this.rad2.Location = new System.Drawing.Point(157, 21);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(46, 17);
            this.rad2.TabIndex = 2;
            this.rad2.TabStop = true;
            this.rad2.Text = "0.25";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.ForeColor = System.Drawing.Color.Navy;
            this.rad1.Location = new System.Drawing.Point(98, 21);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(40, 17);
            this.rad1.TabIndex = 1;
            this.rad1.TabStop = true;
            this.rad1.Text = "0.1";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // rad0
            // 
            this.rad0.AutoSize = true;
            this.rad0.ForeColor = System.Drawing.Color.Navy;
            this.rad0.Location = new System.Drawing.Point(6, 19);
            this.rad0.Name = "rad0";
            this.rad0.Size = new System.Drawing.Size(81, 17);
            this.rad0.TabIndex = 0;
            this.rad0.TabStop = true;
            this.rad0.Text = "Không số lẻ";
            this.rad0.UseVisualStyleBackColor = true;
            // 
            // nNoOfQuestions
            // 
            this.nNoOfQuestions.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfQuestions.Location = new System.Drawing.Point(128, 110);
            this.nNoOfQuestions.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNoOfQuestions.Name = "nNoOfQuestions";
            this.nNoOfQuestions.Size = new System.Drawing.Size(54, 20);
            this.nNoOfQuestions.TabIndex = 3;
            this.nNoOfQuestions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pmtLabel5
            // 
            this.pmtLabel5.AutoSize = true;
            this.pmtLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel5.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel5.Location = new System.Drawing.Point(31, 113);
            this.pmtLabel5.Name = "pmtLabel5";
            this.pmtLabel5.Size = new System.Drawing.Size(68, 13);
            this.pmtLabel5.TabIndex = 75;
            this.pmtLabel5.Text = "Số câu hỏi";
            // 
            // nNo1
            // 
            this.nNo1.ForeColor = System.Drawing.Color.Navy;
            this.nNo1.Location = new System.Drawing.Point(175, 37);
            this.nNo1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo1.Name = "nNo1";
            this.nNo1.Size = new System.Drawing.Size(52, 20);
            this.nNo1.TabIndex = 80;
            // 
            // pmtLabel6
            // 
            this.pmtLabel6.AutoSize = true;
            this.pmtLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel6.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel6.Location = new System.Drawing.Point(107, 16);
            this.pmtLabel6.Name = "pmtLabel6";
            this.pmtLabel6.Size = new System.Drawing.Size(47, 13);
            this.pmtLabel6.TabIndex = 79;
            this.pmtLabel6.Text = "Từ câu";
            // 
            // nFrom1
            // 
            this.nFrom1.ForeColor = System.Drawing.Color.Navy;
            this.nFrom1.Location = new System.Drawing.Point(101, 37);
            this.nFrom1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom1.Name = "nFrom1";
            this.nFrom1.Size = new System.Drawing.Size(53, 20);
            this.nFrom1.TabIndex = 78;
            // 
            // pmtLabel7
            // 
            this.pmtLabel7.AutoSize = true;
            this.pmtLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel7.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel7.Location = new System.Drawing.Point(14, 39);
            this.pmtLabel7.Name = "pmtLabel7";
            this.pmtLabel7.Size = new System.Drawing.Size(71, 13);
            this.pmtLabel7.TabIndex = 77;
            this.pmtLabel7.Text = "Tùy chọn 1";
            // 
            // nNo2
            // 
            this.nNo2.ForeColor = System.Drawing.Color.Navy;
            this.nNo2.Location = new System.Drawing.Point(175, 78);
            this.nNo2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo2.Name = "nNo2";
            this.nNo2.Size = new System.Drawing.Size(52, 20);
            this.nNo2.TabIndex = 84;
            // 
            // pmtLabel8
            // 
            this.pmtLabel8.AutoSize = true;
            this.pmtLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel8.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel8.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel8.Location = new System.Drawing.Point(180, 16);
            this.pmtLabel8.Name = "pmtLabel8";
            this.pmtLabel8.Size = new System.Drawing.Size(47, 13);
            this.pmtLabel8.TabIndex = 83;
            this.pmtLabel8.Text = "Số câu";
            // 
            // nFrom2
            // 
            this.nFrom2.ForeColor = System.Drawing.Color.Navy;
            this.nFrom2.Location = new System.Drawing.Point(101, 78);
            this.nFrom2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom2.Name = "nFrom2";
            this.nFrom2.Size = new System.Drawing.Size(53, 20);
            this.nFrom2.TabIndex = 82;
            // 
            // pmtLabel9
            // 
            this.pmtLabel9.AutoSize = true;
            this.pmtLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel9.Location = new System.Drawing.Point(14, 80);
            this.pmtLabel9.Name = "pmtLabel9";
            this.pmtLabel9.Size = new System.Drawing.Size(71, 13);
            this.pmtLabel9.TabIndex = 81;
            this.pmtLabel9.Text = "Tùy chọn 2";
            // 
            // pmtLabel10
            // 
            this.pmtLabel10.AutoSize = true;
            this.pmtLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel10.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel10.Location = new System.Drawing.Point(322, 16);
            this.pmtLabel10.Name = "pmtLabel10";
            this.pmtLabel10.Size = new System.Drawing.Size(179, 13);
            this.pmtLabel10.TabIndex = 85;
            this.pmtLabel10.Text = "Xử lý bài thi làm cả 2 lựa chọn";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.R5);
            this.groupBox2.Controls.Add(this.R4);
            this.groupBox2.Controls.Add(this.R3);
            this.groupBox2.Controls.Add(this.R2);
            this.groupBox2.Controls.Add(this.R1);
            this.groupBox2.Location = new System.Drawing.Point(351, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 132);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.ForeColor = System.Drawing.Color.Navy;
            this.R5.Location = new System.Drawing.Point(6, 105);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(116, 17);
            this.R5.TabIndex = 4;
            this.R5.Text = "Cho điểm (0) bài thi";
            this.R5.UseVisualStyleBackColor = true;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.ForeColor = System.Drawing.Color.Navy;
            this.R4.Location = new System.Drawing.Point(6, 82);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(100, 17);
            this.R4.TabIndex = 3;
            this.R4.Text = "Chấm nhiệm ý 2";
            this.R4.UseVisualStyleBackColor = true;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.ForeColor = System.Drawing.Color.Navy;
            this.R3.Location = new System.Drawing.Point(6, 59);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(100, 17);
            this.R3.TabIndex = 2;
            this.R3.Text = "Chấm nhiệm ý 1";
            this.R3.UseVisualStyleBackColor = true;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.ForeColor = System.Drawing.Color.Navy;
            this.R2.Location = new System.Drawing.Point(6, 36);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(151, 17);
            this.R2.TabIndex = 1;
            this.R2.Text = "Không chấm phần nhiệm ý";
            this.R2.UseVisualStyleBackColor = true;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.ForeColor = System.Drawing.Color.Navy;
            this.R1.Location = new System.Drawing.Point(6, 13);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(151, 17);
            this.R1.TabIndex = 0;
            this.R1.TabStop = true;
            this.R1.Text = "Chọn nhiệm ý có điểm cao";
            this.R1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pmtLabel6);
            this.groupBox3.Controls.Add(this.pmtLabel10);
            this.groupBox3.Controls.Add(this.groupBox2);
            this.groupBox3.Controls.Add(this.nNoOfAnswers);
            this.groupBox3.Controls.Add(this.pmtLabel3);
            this.groupBox3.Controls.Add(this.nNo2);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.pmtLabel8);
            this.groupBox3.Controls.Add(this.pmtLabel4);
            this.groupBox3.Controls.Add(this.nFrom2);
            this.groupBox3.Controls.Add(this.pmtLabel7);
            this.groupBox3.Controls.Add(this.pmtLabel9);
            this.groupBox3.Controls.Add(this.nFrom1);
            this.groupBox3.Controls.Add(this.nNo1);
            this.groupBox3.Location = new System.Drawing.Point(436, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(295, 121);
            this.groupBox3.TabIndex = 87;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = false;
            // 
            // lblSub
            // 
            this.lblSub.AutoSize = true;
            this.lblSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSub.FontShadow = System.Drawing.Color.Transparent;
            this.lblSub.ForeColor = System.Drawing.Color.Navy;
            this.lblSub.Location = new System.Drawing.Point(3, 15);
            this.lblSub.Name = "lblSub";
            this.lblSub.Size = new System.Drawing.Size(56, 13);
            this.lblSub.TabIndex = 88;
            this.lblSub.Text = "Môn học";
            // 
            // cboParentSubj
            // 
            this.cboParentSubj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParentSubj.ForeColor = System.Drawing.Color.Navy;
            this.cboParentSubj.FormattingEnabled = true;
            this.cboParentSubj.Location = new System.Drawing.Point(100, 12);
            this.cboParentSubj.Name = "cboParentSubj";
            this.cboParentSubj.Size = new System.Drawing.Size(281, 21);
            this.cboParentSubj.TabIndex = 89;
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
            this.bnSubjectList.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.Default;
            this.bnSubjectList.Image = ((System.Drawing.Image)(resources.GetObject("bnSubjectList.Image")));
            this.bnSubjectList.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Default;
            this.bnSubjectList.ImageOffset = 0;
            this.bnSubjectList.IsPressed = false;
            this.bnSubjectList.KeepPress = false;
            this.bnSubjectList.Location = new System.Drawing.Point(397, 7);
            this.bnSubjectList.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSubjectList.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSubjectList.Name = "bnSubjectList";
            this.bnSubjectList.Radius = 4;
            this.bnSubjectList.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Image;
            this.bnSubjectList.Size = new System.Drawing.Size(87, 26);
            this.bnSubjectList.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.bnSubjectList.SplitDistance = 0;
            this.bnSubjectList.TabIndex = 90;
            this.bnSubjectList.Text = "Thêm/Sửa";
            this.bnSubjectList.Title = "";
            this.bnSubjectList.UseVisualStyleBackColor = true;
            this.bnSubjectList.Click += new System.EventHandler(this.bnSubjectList_Click);
            // 
            // txt1
            // 
            this.txt1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt1.ForeColor = System.Drawing.Color.Navy;
            this.txt1.Location = new System.Drawing.Point(100, 46);
            this.txt1.MaxLength = 100;
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(384, 20);
            this.txt1.TabIndex = 91;
            // 
            // pmtLabel11
            // 
            this.pmtLabel11.AutoSize = true;
            this.pmtLabel11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel11.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel11.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel11.Location = new System.Drawing.Point(3, 49);
            this.pmtLabel11.Name = "pmtLabel11";
            this.pmtLabel11.Size = new System.Drawing.Size(62, 13);
            this.pmtLabel11.TabIndex = 92;
            this.pmtLabel11.Text = "Ghi chú 1";
            // 
            // txt2
            // 
            this.txt2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt2.ForeColor = System.Drawing.Color.Navy;
            this.txt2.Location = new System.Drawing.Point(100, 83);
            this.txt2.MaxLength = 100;
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(384, 20);
            this.txt2.TabIndex = 93;
            // 
            // pmtLabel12
            // 
            this.pmtLabel12.AutoSize = true;
            this.pmtLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel12.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel12.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel12.Location = new System.Drawing.Point(3, 86);
            this.pmtLabel12.Name = "pmtLabel12";
            this.pmtLabel12.Size = new System.Drawing.Size(62, 13);
            this.pmtLabel12.TabIndex = 94;
            this.pmtLabel12.Text = "Ghi chú 2";
            // 
            // txt3
            // 
            this.txt3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt3.ForeColor = System.Drawing.Color.Navy;
            this.txt3.Location = new System.Drawing.Point(100, 121);
            this.txt3.MaxLength = 100;
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(384, 20);
            this.txt3.TabIndex = 95;
            // 
            // pmtLabel13
            // 
            this.pmtLabel13.AutoSize = true;
            this.pmtLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel13.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel13.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel13.Location = new System.Drawing.Point(3, 124);
            this.pmtLabel13.Name = "pmtLabel13";
            this.pmtLabel13.Size = new System.Drawing.Size(62, 13);
            this.pmtLabel13.TabIndex = 96;
            this.pmtLabel13.Text = "Ghi chú 3";
            // 
            // txt4
            // 
            this.txt4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt4.ForeColor = System.Drawing.Color.Navy;
            this.txt4.Location = new System.Drawing.Point(100, 158);
            this.txt4.MaxLength = 100;
            this.txt4.Name = "txt4";
            this.txt4.Size = new System.Drawing.Size(384, 20);
            this.txt4.TabIndex = 97;
            // 
            // pmtLabel14
            // 
            this.pmtLabel14.AutoSize = true;
            this.pmtLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel14.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel14.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel14.Location = new System.Drawing.Point(3, 161);
            this.pmtLabel14.Name = "pmtLabel14";
            this.pmtLabel14.Size = new System.Drawing.Size(62, 13);
            this.pmtLabel14.TabIndex = 98;
            this.pmtLabel14.Text = "Ghi chú 4";
            // 
            // txt5
            // 
            this.txt5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txt5.ForeColor = System.Drawing.Color.Navy;
            this.txt5.Location = new System.Drawing.Point(100, 194);
            this.txt5.MaxLength = 100;
            this.txt5.Name = "txt5";
            this.txt5.Size = new System.Drawing.Size(384, 20);
            this.txt5.TabIndex = 99;
            // 
            // pmtLabel15
            // 
            this.pmtLabel15.AutoSize = true;
            this.pmtLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel15.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel15.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel15.Location = new System.Drawing.Point(3, 197);
            this.pmtLabel15.Name = "pmtLabel15";
            this.pmtLabel15.Size = new System.Drawing.Size(62, 13);
            this.pmtLabel15.TabIndex = 100;
            this.pmtLabel15.Text = "Ghi chú 5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSub);
            this.panel1.Controls.Add(this.txt5);
            this.panel1.Controls.Add(this.cboParentSubj);
            this.panel1.Controls.Add(this.pmtLabel15);
            this.panel1.Controls.Add(this.bnSubjectList);
            this.panel1.Controls.Add(this.txt4);
            this.panel1.Controls.Add(this.pmtLabel11);
            this.panel1.Controls.Add(this.pmtLabel14);
            this.panel1.Controls.Add(this.txt1);
            this.panel1.Controls.Add(this.txt3);
            this.panel1.Controls.Add(this.pmtLabel12);
            this.panel1.Controls.Add(this.pmtLabel13);
            this.panel1.Controls.Add(this.txt2);
            this.panel1.Location = new System.Drawing.Point(30, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(521, 230);
            this.panel1.TabIndex = 101;
            // 
            // nTime
            // 
            this.nTime.ForeColor = System.Drawing.Color.Navy;
            this.nTime.Location = new System.Drawing.Point(105, 33);
            this.nTime.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nTime.Name = "nTime";
            this.nTime.Size = new System.Drawing.Size(54, 20);
            this.nTime.TabIndex = 102;
            this.nTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.FontShadow = System.Drawing.Color.Transparent;
            this.lblTime.ForeColor = System.Drawing.Color.Navy;
            this.lblTime.Location = new System.Drawing.Point(6, 33);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(78, 13);
            this.lblTime.TabIndex = 103;
            this.lblTime.Text = "Thời gian thi";
            // 
            // pmtLabel16
            // 
            this.pmtLabel16.AutoSize = true;
            this.pmtLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel16.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel16.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel16.Location = new System.Drawing.Point(165, 35);
            this.pmtLabel16.Name = "pmtLabel16";
            this.pmtLabel16.Size = new System.Drawing.Size(40, 13);
            this.pmtLabel16.TabIndex = 104;
            this.pmtLabel16.Text = "(phút)";
            // 
            // gpTime
            // 
            this.gpTime.Controls.Add(this.lblTime);
            this.gpTime.Controls.Add(this.nTime);
            this.gpTime.Controls.Add(this.pmtLabel16);
            this.gpTime.HasBorder = false;
            this.gpTime.Location = new System.Drawing.Point(23, 112);
            this.gpTime.Name = "gpTime";
            this.gpTime.Size = new System.Drawing.Size(200, 61);
            this.gpTime.TabIndex = 105;
            this.gpTime.TabStop = false;
            this.gpTime.Text = "pmtGroupBox1";
            this.gpTime.Value = null;
            // 
            // StdPaper
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(551, 482);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.nNoOfQuestions);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.pmtLabel5);
            this.Controls.Add(this.gpTime);
            this.Name = "StdPaper";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubEditor_Load);
            this.Controls.SetChildIndex(this.gpTime, 0);
            this.Controls.SetChildIndex(this.pmtLabel5, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.nNoOfQuestions, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfQuestions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTime)).EndInit();
            this.gpTime.ResumeLayout(false);
            this.gpTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
