using PmtSoft.Windows.Forms;

namespace SelvaRa.Lists
{
    partial class SubPrintOptions
    {
        private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
        private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
        private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
        private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
        private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
        private System.Windows.Forms.BindingSource bindData;
        private PmtLabel pmtLabel1;
        private PmtLabel pmtLabel2;
        private PmtLabel lblSubID;
        private PmtLabel lblSubDescr;
        private PmtNumericUpDown nQSpace;
        private PmtLabel pmtLabel3;
        private PmtLabel pmtLabel4;
        private PmtLabel pmtLabel9;
        private PmtLabel pmtLabel8;
        private PmtNumericUpDown nQIndent;
        private PmtLabel pmtLabel5;
        private PmtLabel pmtLabel7;
        private PmtNumericUpDown nQMIndent;
        private PmtNumericUpDown nQMSpace;
        private PmtLabel pmtLabel6;
        private PmtLabel pmtLabel10;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Windows Form Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubPrintOptions));
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.lblSubID = new PmtSoft.Windows.Forms.PmtLabel();
            this.lblSubDescr = new PmtSoft.Windows.Forms.PmtLabel();
            this.nQSpace = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel8 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nQIndent = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.pmtLabel5 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nQMIndent = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.nQMSpace = new PmtSoft.Windows.Forms.PmtNumericUpDown();
            this.pmtLabel6 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel10 = new PmtSoft.Windows.Forms.PmtLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMIndent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-3, 349);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(446, 20);
            this.shadow.Text = "Tùy Chọn Sửa Bài Thi/Chấm Thi";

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
            // bnExit1
            // 
            this.bnExit1.Location = new System.Drawing.Point(387, 372);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnOK1
            // 
            this.bnOK1.Location = new System.Drawing.Point(324, 372);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(456, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 407);
            this.stInfo.Size = new System.Drawing.Size(456, 0);
            this.statusBarPanel2.Width = 492;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(446, 20);
            this.lblTitle.Text = "Tùy Chọn Sửa Bài Thi/Chấm Thi";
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
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(51, 75);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(51, 13);
            this.pmtLabel1.TabIndex = 103;
            this.pmtLabel1.Text = "Mã môn";
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(51, 115);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(56, 13);
            this.pmtLabel2.TabIndex = 104;
            this.pmtLabel2.Text = "Tên môn";
            // 
            // lblSubID
            // 
            this.lblSubID.BackColor = System.Drawing.Color.White;
            this.lblSubID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubID.FontShadow = System.Drawing.Color.Transparent;
            this.lblSubID.ForeColor = System.Drawing.Color.Navy;
            this.lblSubID.Location = new System.Drawing.Point(135, 72);
            this.lblSubID.Name = "lblSubID";
            this.lblSubID.Size = new System.Drawing.Size(264, 21);
            this.lblSubID.TabIndex = 105;
            this.lblSubID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSubDescr
            // 
            this.lblSubDescr.BackColor = System.Drawing.Color.White;
            this.lblSubDescr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSubDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubDescr.FontShadow = System.Drawing.Color.Transparent;
            this.lblSubDescr.ForeColor = System.Drawing.Color.Navy;
            this.lblSubDescr.Location = new System.Drawing.Point(135, 111);
            this.lblSubDescr.Name = "lblSubDescr";
            this.lblSubDescr.Size = new System.Drawing.Size(264, 21);
            this.lblSubDescr.TabIndex = 106;
            this.lblSubDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nQSpace
            // 
            this.nQSpace.ForeColor = System.Drawing.Color.Navy;
            this.nQSpace.Location = new System.Drawing.Point(254, 150);
            this.nQSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nQSpace.Name = "nQSpace";
            this.nQSpace.Size = new System.Drawing.Size(67, 20);
            this.nQSpace.TabIndex = 107;
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(51, 152);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(148, 13);
            this.pmtLabel3.TabIndex = 108;
            this.pmtLabel3.Text = "Khoảng cách giữa các câu hỏi";
            // 
            // pmtLabel4
            // 
            this.pmtLabel4.AutoSize = true;
            this.pmtLabel4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel4.Location = new System.Drawing.Point(51, 190);
            this.pmtLabel4.Name = "pmtLabel4";
            this.pmtLabel4.Size = new System.Drawing.Size(168, 13);
            this.pmtLabel4.TabIndex = 109;
            this.pmtLabel4.Text = "Khoảng cách giữa các câu hỏi con";
            // 
            // pmtLabel9
            // 
            this.pmtLabel9.AutoSize = true;
            this.pmtLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel9.Location = new System.Drawing.Point(327, 271);
            this.pmtLabel9.Name = "pmtLabel9";
            this.pmtLabel9.Size = new System.Drawing.Size(28, 13);
            this.pmtLabel9.TabIndex = 118;
            this.pmtLabel9.Text = "(cm)";
            // 
            // pmtLabel8
            // 
            this.pmtLabel8.AutoSize = true;
            this.pmtLabel8.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel8.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel8.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel8.Location = new System.Drawing.Point(327, 233);
            this.pmtLabel8.Name = "pmtLabel8";
            this.pmtLabel8.Size = new System.Drawing.Size(28, 13);
            this.pmtLabel8.TabIndex = 117;
            this.pmtLabel8.Text = "(cm)";
            // 
            // nQIndent
            // 
            this.nQIndent.ForeColor = System.Drawing.Color.Navy;
            this.nQIndent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nQIndent.Location = new System.Drawing.Point(254, 231);
            this.nQIndent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQIndent.Name = "nQIndent";
            this.nQIndent.Size = new System.Drawing.Size(67, 20);
            this.nQIndent.TabIndex = 113;
            // 
            // pmtLabel5
            // 
            this.pmtLabel5.AutoSize = true;
            this.pmtLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel5.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel5.Location = new System.Drawing.Point(51, 271);
            this.pmtLabel5.Name = "pmtLabel5";
            this.pmtLabel5.Size = new System.Drawing.Size(190, 13);
            this.pmtLabel5.TabIndex = 112;
            this.pmtLabel5.Text = "Khoảng cách canh trái của câu hỏi con";
            // 
            // pmtLabel7
            // 
            this.pmtLabel7.AutoSize = true;
            this.pmtLabel7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel7.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel7.Location = new System.Drawing.Point(327, 190);
            this.pmtLabel7.Name = "pmtLabel7";
            this.pmtLabel7.Size = new System.Drawing.Size(44, 13);
            this.pmtLabel7.TabIndex = 116;
            this.pmtLabel7.Text = "(points)";
            // 
            // nQMIndent
            // 
            this.nQMIndent.ForeColor = System.Drawing.Color.Navy;
            this.nQMIndent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nQMIndent.Location = new System.Drawing.Point(254, 269);
            this.nQMIndent.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nQMIndent.Name = "nQMIndent";
            this.nQMIndent.Size = new System.Drawing.Size(67, 20);
            this.nQMIndent.TabIndex = 114;
            // 
            // nQMSpace
            // 
            this.nQMSpace.ForeColor = System.Drawing.Color.Navy;
            this.nQMSpace.Location = new System.Drawing.Point(254, 188);
            this.nQMSpace.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nQMSpace.Name = "nQMSpace";
            this.nQMSpace.Size = new System.Drawing.Size(67, 20);
            this.nQMSpace.TabIndex = 110;
            // 
            // pmtLabel6
            // 
            this.pmtLabel6.AutoSize = true;
            this.pmtLabel6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel6.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel6.Location = new System.Drawing.Point(51, 231);
            this.pmtLabel6.Name = "pmtLabel6";
            this.pmtLabel6.Size = new System.Drawing.Size(174, 13);
            this.pmtLabel6.TabIndex = 111;
            this.pmtLabel6.Text = "Khoảng cách canh trái của câu dẫn";
            // 
            // pmtLabel10
            // 
            this.pmtLabel10.AutoSize = true;
            this.pmtLabel10.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel10.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel10.Location = new System.Drawing.Point(327, 152);
            this.pmtLabel10.Name = "pmtLabel10";
            this.pmtLabel10.Size = new System.Drawing.Size(44, 13);
            this.pmtLabel10.TabIndex = 115;
            this.pmtLabel10.Text = "(points)";
            // 
            // SubPrintOptions
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(456, 407);
            this.Controls.Add(this.nQSpace);
            this.Controls.Add(this.pmtLabel3);
            this.Controls.Add(this.pmtLabel4);
            this.Controls.Add(this.pmtLabel9);
            this.Controls.Add(this.pmtLabel8);
            this.Controls.Add(this.nQIndent);
            this.Controls.Add(this.pmtLabel5);
            this.Controls.Add(this.pmtLabel7);
            this.Controls.Add(this.nQMIndent);
            this.Controls.Add(this.nQMSpace);
            this.Controls.Add(this.pmtLabel6);
            this.Controls.Add(this.pmtLabel10);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.lblSubDescr);
            this.Controls.Add(this.lblSubID);
            this.Name = "SubPrintOptions";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
            this.Load += new System.EventHandler(this.SubPrintOptions_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.lblSubID, 0);
            this.Controls.SetChildIndex(this.lblSubDescr, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.pmtLabel10, 0);
            this.Controls.SetChildIndex(this.pmtLabel6, 0);
            this.Controls.SetChildIndex(this.nQMSpace, 0);
            this.Controls.SetChildIndex(this.nQMIndent, 0);
            this.Controls.SetChildIndex(this.pmtLabel7, 0);
            this.Controls.SetChildIndex(this.pmtLabel5, 0);
            this.Controls.SetChildIndex(this.nQIndent, 0);
            this.Controls.SetChildIndex(this.pmtLabel8, 0);
            this.Controls.SetChildIndex(this.pmtLabel9, 0);
            this.Controls.SetChildIndex(this.pmtLabel4, 0);
            this.Controls.SetChildIndex(this.pmtLabel3, 0);
            this.Controls.SetChildIndex(this.nQSpace, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMIndent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQMSpace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
