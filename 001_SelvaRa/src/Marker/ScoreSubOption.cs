/*
 * Shows and edits the scoring options stored in the Subject table for the current paper. On load,
 * each column of the matching row is copied into a control, and a column that fails to convert
 * leaves the designer default in place. Save turns the control state back into column values and
 * writes them with one UPDATE. The OK button limits that update to the current paper, while the
 * other save button sends it with no WHERE clause. The private MarkOpt property links the stored
 * number to the R1–R5 radio buttons in both directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;
using PmtSoft.Windows.Forms;
using DocHelper;
using PmtSoft.Data;
using PmtSoft.Utilities;
using SelvaRa.Properties;

namespace SelvaRa.Marker
{
	public class ScoreSubOption : FormBase
	{
        private OleDbCommand sqlSelectCommand1;
        private OleDbCommand sqlInsertCommand1;
        private OleDbCommand sqlUpdateCommand1;
        private OleDbCommand sqlDeleteCommand1;
        private OleDbDataAdapter OleDbDataAdapter;
        private BindingSource bindData;
        private GroupBox grpAnswer;
        private RadioButton rad1;
        public RadioButton rad2;
        private GroupBox groupBox2;
        private RadioButton rr3;
        private RadioButton rr2;
        private RadioButton rr1;
        private RadioButton rr0;
        private GroupBox groupBox3;
        private RadioButton R5;
        private RadioButton R4;
        private RadioButton R3;
        private RadioButton R2;
        private RadioButton R1;
        private PmtLabel pmtLabel1;
        private NumericUpDown nMinus;
        private PmtLabel pmtLabel2;
        private PmtLabel pmtLabel3;
        private NumericUpDown nNoOfAnswers;
        private PmtLabel pmtLabel4;
        private PmtLabel pmtLabel5;
        private NumericUpDown nMinPoint;
        private NumericUpDown nMaxPoint;
        private PmtMenuButton bnSaveAll;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public ScoreSubOption()
		{
            InitializeComponent();
		}

		private void MarkOption_Load(object sender, System.EventArgs e)
		{
            // The row is looked up by SubjectNbr using PublicVars.CurPaper, while RunCmdDefault
            // saves by SubjectID using PublicVars.CurPaperID.
            DataTable dtOpt = DbConnect.Select("Select * From Subject Where SubjectNbr=?", new OleDbParameter("SubjectNbr", PublicVars.CurPaper));

            rad2.Checked = dtOpt.Rows[0]["AnswerOption"].ToString() == "True";

            try
            {
                // RoundMode codes map to buttons as 1→rr0, 10→rr1, 4→rr2, and any other value to
                // rr3. Save uses the same table in reverse, so a stored 4 checks rr2 and is
                // written back as 4, while a stored 7 checks rr3 and is written back as 2.
                int v = Convert.ToInt16(dtOpt.Rows[0]["RoundMode"]);
                if (v == 1) rr0.Checked = true;
                else if (v == 10) rr1.Checked = true;
                else if (v == 4) rr2.Checked = true;
                else rr3.Checked = true;
            }
            catch { }
            try { MarkOpt = Convert.ToInt16(dtOpt.Rows[0]["MarkOpt"]); }
            catch { }
            try { nMinus.Value = Convert.ToDecimal(dtOpt.Rows[0]["Minus"]); }
            catch { }
            grpAnswer.Enabled = !DbTools.SkipSwapCheck;
            // This is set before the try so that an unreadable value keeps 4. A stored value
            // outside the control's 2–5 range makes the Value setter throw, and that exception is
            // swallowed.
            nNoOfAnswers.Value = 4;
            try { nNoOfAnswers.Value = Convert.ToDecimal(dtOpt.Rows[0]["NoOfAnswers"]); }
            catch { }
            try { nMinPoint.Value = Convert.ToDecimal(dtOpt.Rows[0]["MinPoint"]); }
            catch { }
            try { nMaxPoint.Value = Convert.ToDecimal(dtOpt.Rows[0]["MaxPoint"]); }
            catch { }
            // LoadOption must run before From1 and From2 are read on the next line.
            DbTools.LoadOption();
            groupBox3.Enabled = DbTools.From1 > 0 || DbTools.From2 > 0;
            // A stored maximum of 0 is shown as 10.
            if (this.nMaxPoint.Value == 0) this.nMaxPoint.Value = 10;
        }
        /// <summary>
        /// Maps the R1–R5 group to the stored codes 1–5. The setter sends any value outside 1–4,
        /// such as 0 or 9, to R5, so reading it back gives 5.
        /// </summary>
        private int MarkOpt
        {
            get
            {
                if (R1.Checked) return 1;
                else if (R2.Checked) return 2;
                else if (R3.Checked) return 3;
                else if (R4.Checked) return 4;
                else return 5;
            }
            set
            {
                switch (value)
                {
                    case 1: R1.Checked = true; break;
                    case 2: R2.Checked = true; break;
                    case 3: R3.Checked = true; break;
                    case 4: R4.Checked = true; break;
                    default: R5.Checked = true; break;
                }
            }
        }
		/// <summary>
		/// The where text is appended after a space with no checks, so an empty string gives an
		/// UPDATE with no WHERE clause. Nothing is written when the maximum is below the minimum.
		/// </summary>
		private bool Save(string where)
		{
            int i = 2;
            if (this.rr0.Checked) i = 1;
            else if (this.rr1.Checked) i = 10;
            else if (this.rr2.Checked) i = 4;
            else i = 2;
            if (nMaxPoint.Value < nMinPoint.Value)
            {
                MsgBox.Show("Điểm max phải lớn hơn điểm min.", PublicVars.msgTitle);
                nMaxPoint.Focus();
                return false;
            }
            // InvariantCulture makes decimals use '.', so 0.25 never becomes "0,25" under a
            // comma-decimal culture. The bool is written as True or False.
            DbConnect.ExecSql("Update Subject Set AnswerOption=" + rad2.Checked.ToString() + ",RoundMode=" + i.ToString() + ",NoOfAnswers=" + nNoOfAnswers.Value.ToString(CultureInfo.InvariantCulture) + ",Minus=" + nMinus.Value.ToString(CultureInfo.InvariantCulture)
                + ",MaxPoint=" + nMaxPoint.Value.ToString(CultureInfo.InvariantCulture)
                + ",MinPoint=" + nMinPoint.Value.ToString(CultureInfo.InvariantCulture)
                + ",MarkOpt=" + MarkOpt.ToString()
                + " " + where);
            return true;
		}

        protected override void RunCmdDefault()
        {
            if (Save("Where SubjectID=" + PublicVars.CurPaperID))
            {
                // DialogResult.Yes is set only after a successful save, which lets the caller tell
                // a save from a plain close.
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        #region Windows Form Designer generated code
        private void bnOK_Click(object sender, System.EventArgs e)
        {
            RunCmdDefault();
        }
        private void bnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void bnSaveAll_Click(object sender, System.EventArgs e)
        {
            // With no condition, the same options are written to every row of Subject.
            if (Save(""))
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
        }
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreSubOption));
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.grpAnswer = new System.Windows.Forms.GroupBox();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rr3 = new System.Windows.Forms.RadioButton();
            this.rr2 = new System.Windows.Forms.RadioButton();
            this.rr1 = new System.Windows.Forms.RadioButton();
            this.rr0 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nMinus = new System.Windows.Forms.NumericUpDown();
            this.R5 = new System.Windows.Forms.RadioButton();
            this.R4 = new System.Windows.Forms.RadioButton();
            this.R3 = new System.Windows.Forms.RadioButton();
            this.R2 = new System.Windows.Forms.RadioButton();
            this.R1 = new System.Windows.Forms.RadioButton();
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nNoOfAnswers = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel5 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nMinPoint = new System.Windows.Forms.NumericUpDown();
            this.nMaxPoint = new System.Windows.Forms.NumericUpDown();
            this.bnSaveAll = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.grpAnswer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMinus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMaxPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-5, 394);
            this.LineLabel.Size = new System.Drawing.Size(607, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(520, 20);
            this.shadow.Text = "Tùy Chọn Chấm Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(347, 411);
            this.bnOK1.TabIndex = 18;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(425, 411);
            this.bnExit1.TabIndex = 19;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(530, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 450);
            this.stInfo.Size = new System.Drawing.Size(530, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 410;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(520, 20);
            this.lblTitle.Text = "Tùy Chọn Chấm Thi";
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
            // grpAnswer
            // 
            this.grpAnswer.Controls.Add(this.rad2);
            this.grpAnswer.Controls.Add(this.rad1);
            this.grpAnswer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAnswer.ForeColor = System.Drawing.Color.Navy;
            this.grpAnswer.Location = new System.Drawing.Point(37, 54);
            this.grpAnswer.Name = "grpAnswer";
            this.grpAnswer.Size = new System.Drawing.Size(235, 77);
            this.grpAnswer.TabIndex = 0;
            this.grpAnswer.TabStop = false;
            this.grpAnswer.Text = "Phương án nhập đáp án";
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad2.ForeColor = System.Drawing.Color.Navy;
            this.rad2.Location = new System.Drawing.Point(21, 45);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(186, 17);
            this.rad2.TabIndex = 2;
            this.rad2.Text = "Đáp án riêng cho từng đề hoán vị";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Checked = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad1.ForeColor = System.Drawing.Color.Navy;
            this.rad1.Location = new System.Drawing.Point(21, 22);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(196, 17);
            this.rad1.TabIndex = 1;
            this.rad1.TabStop = true;
            this.rad1.Text = "Đáp án chuẩn và công thức hoán vị";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rr3);
            this.groupBox2.Controls.Add(this.rr2);
            this.groupBox2.Controls.Add(this.rr1);
            this.groupBox2.Controls.Add(this.rr0);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(305, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 135);
            this.groupBox2.TabIndex = 103;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Làm tròn điểm đến";
            // 
            // rr3
            // 
            this.rr3.AutoSize = true;
            this.rr3.Checked = true;
            this.rr3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr3.ForeColor = System.Drawing.Color.Navy;
            this.rr3.Location = new System.Drawing.Point(21, 49);
            this.rr3.Name = "rr3";
            this.rr3.Size = new System.Drawing.Size(41, 17);
            this.rr3.TabIndex = 13;
            this.rr3.TabStop = true;
            this.rr3.Text = "0.5";
            this.rr3.UseVisualStyleBackColor = true;
            // 
            // rr2
            // 
            this.rr2.AutoSize = true;
            this.rr2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr2.ForeColor = System.Drawing.Color.Navy;
            this.rr2.Location = new System.Drawing.Point(22, 72);
            this.rr2.Name = "rr2";
            this.rr2.Size = new System.Drawing.Size(47, 17);
            this.rr2.TabIndex = 14;
            this.rr2.TabStop = true;
            this.rr2.Text = "0.25";
            this.rr2.UseVisualStyleBackColor = true;
            // 
            // rr1
            // 
            this.rr1.AutoSize = true;
            this.rr1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr1.ForeColor = System.Drawing.Color.Navy;
            this.rr1.Location = new System.Drawing.Point(21, 95);
            this.rr1.Name = "rr1";
            this.rr1.Size = new System.Drawing.Size(41, 17);
            this.rr1.TabIndex = 15;
            this.rr1.TabStop = true;
            this.rr1.Text = "0.1";
            this.rr1.UseVisualStyleBackColor = true;
            // 
            // rr0
            // 
            this.rr0.AutoSize = true;
            this.rr0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rr0.ForeColor = System.Drawing.Color.Navy;
            this.rr0.Location = new System.Drawing.Point(21, 26);
            this.rr0.Name = "rr0";
            this.rr0.Size = new System.Drawing.Size(80, 17);
            this.rr0.TabIndex = 12;
            this.rr0.TabStop = true;
            this.rr0.Text = "Không số lẻ";
            this.rr0.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pmtLabel2);
            this.groupBox3.Controls.Add(this.pmtLabel1);
            this.groupBox3.Controls.Add(this.nMinus);
            this.groupBox3.Controls.Add(this.R5);
            this.groupBox3.Controls.Add(this.R4);
            this.groupBox3.Controls.Add(this.R3);
            this.groupBox3.Controls.Add(this.R2);
            this.groupBox3.Controls.Add(this.R1);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(34, 160);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(235, 186);
            this.groupBox3.TabIndex = 105;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Xử lý bài thi làm cả 2 lựa chọn";
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(145, 147);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(20, 13);
            this.pmtLabel2.TabIndex = 110;
            this.pmtLabel2.Text = "%";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(18, 147);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(58, 13);
            this.pmtLabel1.TabIndex = 108;
            this.pmtLabel1.Text = "Trừ điểm";
            // 
            // nMinus
            // 
            this.nMinus.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMinus.ForeColor = System.Drawing.Color.Navy;
            this.nMinus.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nMinus.Location = new System.Drawing.Point(80, 145);
            this.nMinus.Name = "nMinus";
            this.nMinus.Size = new System.Drawing.Size(59, 20);
            this.nMinus.TabIndex = 10;
            this.nMinus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // R5
            // 
            this.R5.AutoSize = true;
            this.R5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R5.ForeColor = System.Drawing.Color.Navy;
            this.R5.Location = new System.Drawing.Point(20, 118);
            this.R5.Name = "R5";
            this.R5.Size = new System.Drawing.Size(118, 17);
            this.R5.TabIndex = 9;
            this.R5.Text = "Cho điểm (0) bài thi";
            this.R5.UseVisualStyleBackColor = true;
            // 
            // R4
            // 
            this.R4.AutoSize = true;
            this.R4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R4.ForeColor = System.Drawing.Color.Navy;
            this.R4.Location = new System.Drawing.Point(21, 72);
            this.R4.Name = "R4";
            this.R4.Size = new System.Drawing.Size(101, 17);
            this.R4.TabIndex = 7;
            this.R4.Text = "Chấm nhiệm ý 2";
            this.R4.UseVisualStyleBackColor = true;
            // 
            // R3
            // 
            this.R3.AutoSize = true;
            this.R3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R3.ForeColor = System.Drawing.Color.Navy;
            this.R3.Location = new System.Drawing.Point(21, 49);
            this.R3.Name = "R3";
            this.R3.Size = new System.Drawing.Size(101, 17);
            this.R3.TabIndex = 6;
            this.R3.Text = "Chấm nhiệm ý 1";
            this.R3.UseVisualStyleBackColor = true;
            // 
            // R2
            // 
            this.R2.AutoSize = true;
            this.R2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R2.ForeColor = System.Drawing.Color.Navy;
            this.R2.Location = new System.Drawing.Point(20, 95);
            this.R2.Name = "R2";
            this.R2.Size = new System.Drawing.Size(150, 17);
            this.R2.TabIndex = 8;
            this.R2.Text = "Không chấm phần nhiệm ý";
            this.R2.UseVisualStyleBackColor = true;
            // 
            // R1
            // 
            this.R1.AutoSize = true;
            this.R1.Checked = true;
            this.R1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.R1.ForeColor = System.Drawing.Color.Navy;
            this.R1.Location = new System.Drawing.Point(21, 26);
            this.R1.Name = "R1";
            this.R1.Size = new System.Drawing.Size(149, 17);
            this.R1.TabIndex = 5;
            this.R1.TabStop = true;
            this.R1.Text = "Chọn nhiệm ý có điểm cao";
            this.R1.UseVisualStyleBackColor = true;
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(299, 307);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(72, 13);
            this.pmtLabel3.TabIndex = 110;
            this.pmtLabel3.Text = "Số chọn lựa";
            // 
            // nNoOfAnswers
            // 
            this.nNoOfAnswers.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nNoOfAnswers.ForeColor = System.Drawing.Color.Navy;
            this.nNoOfAnswers.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nNoOfAnswers.Location = new System.Drawing.Point(378, 305);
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
            this.nNoOfAnswers.Size = new System.Drawing.Size(59, 20);
            this.nNoOfAnswers.TabIndex = 16;
            this.nNoOfAnswers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nNoOfAnswers.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // pmtLabel4
            // 
            this.pmtLabel4.AutoSize = true;
            this.pmtLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel4.Location = new System.Drawing.Point(299, 101);
            this.pmtLabel4.Name = "pmtLabel4";
            this.pmtLabel4.Size = new System.Drawing.Size(72, 13);
            this.pmtLabel4.TabIndex = 112;
            this.pmtLabel4.Text = "Điểm tối đa";
            // 
            // pmtLabel5
            // 
            this.pmtLabel5.AutoSize = true;
            this.pmtLabel5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pmtLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel5.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel5.Location = new System.Drawing.Point(299, 78);
            this.pmtLabel5.Name = "pmtLabel5";
            this.pmtLabel5.Size = new System.Drawing.Size(87, 13);
            this.pmtLabel5.TabIndex = 113;
            this.pmtLabel5.Text = "Điểm tối thiểu";
            // 
            // nMinPoint
            // 
            this.nMinPoint.DecimalPlaces = 2;
            this.nMinPoint.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMinPoint.ForeColor = System.Drawing.Color.Navy;
            this.nMinPoint.Location = new System.Drawing.Point(408, 76);
            this.nMinPoint.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nMinPoint.Minimum = new decimal(new int[] {
            9999,
            0,
            0,
            -2147483648});
            this.nMinPoint.Name = "nMinPoint";
            this.nMinPoint.Size = new System.Drawing.Size(59, 20);
            this.nMinPoint.TabIndex = 3;
            this.nMinPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nMaxPoint
            // 
            this.nMaxPoint.DecimalPlaces = 2;
            this.nMaxPoint.Font = new System.Drawing.Font("Tahoma", 8F);
            this.nMaxPoint.ForeColor = System.Drawing.Color.Navy;
            this.nMaxPoint.Location = new System.Drawing.Point(408, 99);
            this.nMaxPoint.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nMaxPoint.Name = "nMaxPoint";
            this.nMaxPoint.Size = new System.Drawing.Size(59, 20);
            this.nMaxPoint.TabIndex = 4;
            this.nMaxPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nMaxPoint.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // bnSaveAll
            // 
            this.bnSaveAll.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnSaveAll.BackColor = System.Drawing.Color.Transparent;
            this.bnSaveAll.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnSaveAll.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnSaveAll.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnSaveAll.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnSaveAll.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnSaveAll.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnSaveAll.FadingSpeed = 35;
            this.bnSaveAll.FlatAppearance.BorderSize = 0;
            this.bnSaveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnSaveAll.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnSaveAll.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnSaveAll.Image = global::SelvaRa.Properties.Resources.add;
            this.bnSaveAll.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.left;
            this.bnSaveAll.ImageOffset = 0;
            this.bnSaveAll.IsPressed = false;
            this.bnSaveAll.KeepPress = false;
            this.bnSaveAll.Location = new System.Drawing.Point(179, 412);
            this.bnSaveAll.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnSaveAll.MenuPos = new System.Drawing.Point(0, 0);
            this.bnSaveAll.Name = "bnSaveAll";
            this.bnSaveAll.Radius = 4;
            this.bnSaveAll.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.whenMouseOn;
            this.bnSaveAll.Size = new System.Drawing.Size(162, 26);
            this.bnSaveAll.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnSaveAll.SplitDistance = 0;
            this.bnSaveAll.TabIndex = 17;
            this.bnSaveAll.Text = "Lưu chung cho kỳ thi";
            this.bnSaveAll.Title = "";
            this.bnSaveAll.UseVisualStyleBackColor = true;
            this.bnSaveAll.Click += new System.EventHandler(this.bnSaveAll_Click);
            // 
            // ScoreSubOption
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(530, 450);
            this.Controls.Add(this.bnSaveAll);
            this.Controls.Add(this.nMaxPoint);
            this.Controls.Add(this.nMinPoint);
            this.Controls.Add(this.pmtLabel5);
            this.Controls.Add(this.pmtLabel4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpAnswer);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pmtLabel3);
            this.Controls.Add(this.nNoOfAnswers);
            this.Name = "ScoreSubOption";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.MarkOption_Load);
            this.Controls.SetChildIndex(this.nNoOfAnswers, 0);
            this.Controls.SetChildIndex(this.pmtLabel3, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.grpAnswer, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.pmtLabel4, 0);
            this.Controls.SetChildIndex(this.pmtLabel5, 0);
            this.Controls.SetChildIndex(this.nMinPoint, 0);
            this.Controls.SetChildIndex(this.nMaxPoint, 0);
            this.Controls.SetChildIndex(this.bnSaveAll, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.grpAnswer.ResumeLayout(false);
            this.grpAnswer.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMinus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNoOfAnswers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMinPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMaxPoint)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
