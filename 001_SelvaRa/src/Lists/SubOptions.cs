/*
 * Edits scoring options for one subject row in the Subject table. On Load, the adapter fills the
 * whole table, and a BindingSource is filtered to the row whose SubjectID matches the public
 * SubjectID field. The radio groups are set from that row's RoundMode and MarkOpt, and four
 * numeric boxes are bound to its range columns. OK calls RunCmdDefault, which validates the two
 * question ranges with CheckOption, writes every value with one UPDATE keyed by
 * PublicVars.CurPaper, then sets DialogResult to Yes and closes. SubjectID must be assigned before
 * the form loads, and CurPaper must name the same subject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;

namespace SelvaRa.Lists
{
    public class SubOptions : FormBase
    {
        /// <summary>
        /// Spliced as text into the BindingSource filter in SubOptions_Load, so it must hold a Guid
        /// string of the row to edit.
        /// </summary>
        public string SubjectID="";
        DataTable tbSubj = new DataTable();
        String oldNbr=null;
        private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
        private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
        private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
        private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
        private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
        private BindingSource bindData;
        private PmtLabel pmtLabel6;
        private PmtLabel pmtLabel10;
        private GroupBox groupBox2;
        private RadioButton R5;
        private RadioButton R4;
        private RadioButton R3;
        private RadioButton R2;
        private RadioButton R1;
        private NumericUpDown nNo2;
        private GroupBox groupBox1;
        private RadioButton rad3;
        private RadioButton rad2;
        private RadioButton rad1;
        private RadioButton rad0;
        private PmtLabel pmtLabel8;
        private PmtLabel pmtLabel4;
        private NumericUpDown nFrom2;
        private PmtLabel pmtLabel7;
        private PmtLabel pmtLabel9;
        private NumericUpDown nFrom1;
        private NumericUpDown nNo1;
        private PmtLabel pmtLabel1;
        private PmtLabel pmtLabel2;
        private PmtLabel lblSubID;
        private PmtLabel lblSubDescr;
        private PmtLabel pmtLabel3;
        private System.ComponentModel.IContainer components = null;

        public SubOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps the R1–R5 radio buttons to codes 1–5. The getter falls through to 5 when R1–R4 are
        /// unchecked, and the setter checks R5 for any value outside 1–4, so 0 or 7 both select R5.
        /// </summary>
        private int MarkOpt
        {
            get { if (R1.Checked) return 1; else if (R2.Checked) return 2; else if (R3.Checked) return 3; else if (R4.Checked) return 4; else return 5; }
            set {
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

        private void SubOptions_Load(object sender, EventArgs e)
        {
            // The commands take the oleDbConnection member here, before Fill needs the select
            // command's connection.
            sqlSelectCommand1.Connection = oleDbConnection;
            sqlInsertCommand1.Connection = oleDbConnection;
            sqlUpdateCommand1.Connection = oleDbConnection;
            OleDbDataAdapter.Fill(tbSubj);
            bindData = new BindingSource(tbSubj,tbSubj.TableName);
            // Convert turns the string into a Guid so it compares against the Guid column; Current
            // is then the first matching row.
            bindData.Filter = "[SubjectID]=Convert('" + SubjectID +  "','System.Guid')";
            // With no matching row, Current is null and the indexer throws; a DBNull column makes
            // Convert throw too. The empty catch then keeps the designer defaults (rad3 and R1).
            try
            {
                Int16 nbrAns = Convert.ToInt16(((DataRowView)bindData.Current)["RoundMode"]);
                // RoundMode codes are the reciprocals of the radio labels: 1 means no decimals, 10
                // means 0.1, 4 means 0.25, and any other value shows 0.5.
                if (nbrAns == 1) rad0.Checked = true;
                else if (nbrAns == 10) rad1.Checked = true;
                else if (nbrAns == 4) rad2.Checked = true;
                else rad3.Checked = true;
                MarkOpt = Convert.ToInt16(((DataRowView)bindData.Current)["MarkOpt"]);
                oldNbr = ((DataRowView)bindData.Current)["SubjectNbr"].ToString();
            }
            catch { }
            // These bindings only fill the boxes from the row; RunCmdDefault reads the controls'
            // Value directly rather than the row.
            nFrom1.DataBindings.Add("Value", bindData, "From1", true, DataSourceUpdateMode.OnValidation);
            nNo1.DataBindings.Add("Value", bindData, "NoQuest1", true, DataSourceUpdateMode.OnValidation);
            nFrom2.DataBindings.Add("Value", bindData, "From2", true, DataSourceUpdateMode.OnValidation);
            nNo2.DataBindings.Add("Value", bindData, "NoQuest2", true, DataSourceUpdateMode.OnValidation);
            lblSubDescr.Text = PublicVars.CurPaperDescr;
            lblSubID.Text = PublicVars.CurPaper;
        }

        override protected void RunCmdDefault()
        {
            //update db
            if (!CheckOption()) return;
            // Uses the same codes as on load; the 0.5 choice is stored as 2, which load reads back
            // through its final else.
            Int16 nbrDec;
            if (rad0.Checked) nbrDec = 1;
            else if (rad1.Checked) nbrDec = 10;
            else if (rad2.Checked) nbrDec = 4;
            else nbrDec = 2;
            // The numbers are concatenated into the SQL text, and only SubjectNbr is a positional
            // parameter. A null CurPaper is sent as DBNull.
            DbConnect.ExecSql("Update Subject Set RoundMode=" + nbrDec.ToString() +
                              ",MarkOpt=" + MarkOpt.ToString() +
                              ",From1=" + nFrom1.Value +
                              ",NoQuest1=" + nNo1.Value + 
                              ",From2=" + nFrom2.Value+
                              ",NoQuest2="+nNo2.Value + 
                              " Where SubjectNbr=?",
                              new System.Data.OleDb.OleDbParameter[] { new System.Data.OleDb.OleDbParameter("SubjectNbr", (object)PublicVars.CurPaper ?? DBNull.Value) });
            // Setting DialogResult before Close tells the caller the update ran.
            DialogResult = DialogResult.Yes;
            Close();
        }

        /// <summary>
        /// Each option is an inclusive question range [From, From+No-1]. Checks run only if either
        /// count is above 0, and then both starts must be nonzero. With NumOfQuests=40, From1=31
        /// and No1=10 ends at 40 and passes, while No1=11 ends at 41 and fails. The first failure
        /// shows a message and focuses the offending box.
        /// </summary>
        bool CheckOption()
        {
            if (nNo1.Value > 0 || nNo2.Value > 0)
            {
                if (nFrom1.Value == 0)
                {
                    MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom1.Focus();
                    return false;
                }
                if (nFrom2.Value == 0)
                {
                    MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập số lớn hơn 0.");
                    nFrom2.Focus();
                    return false;
                }
                if (nFrom1.Value + nNo1.Value - 1 > PublicVars.NumOfQuests)
                {
                    MsgBox.Show("Tùy chọn 1 không đúng!\nPhải nhập 'từ câu'+'số câu'<"+PublicVars.NumOfQuests.ToString());
                    nFrom1.Focus();
                    return false;
                }
                if (nFrom2.Value + nNo2.Value - 1 > PublicVars.NumOfQuests)
                {
                    MsgBox.Show("Tùy chọn 2 không đúng!\nPhải nhập 'từ câu'+'số câu'<" + PublicVars.NumOfQuests.ToString());
                    nFrom2.Focus();
                    return false;
                }
                // Rejects overlap by testing whether either range's start or end lies inside the
                // other. For example, 1..10 and 10..14 match the first clause (1≤10≤10), while
                // 1..10 and 11..14 pass.
                if (nFrom1.Value <= nFrom2.Value && nFrom2.Value <= nFrom1.Value + nNo1.Value - 1
                    || nFrom1.Value <= nFrom2.Value + nNo2.Value - 1 && nFrom2.Value + nNo2.Value - 1 <= nFrom1.Value + nNo1.Value - 1
                    || nFrom2.Value <= nFrom1.Value && nFrom1.Value <= nFrom2.Value + nNo2.Value - 1
                    || nFrom2.Value <= nFrom1.Value + nNo1.Value - 1 && nFrom1.Value + nNo1.Value - 1 <= nFrom2.Value + nNo2.Value - 1)
                {
                    MsgBox.Show("Các khoảng tùy chọn không được chồng nhau!");
                    nFrom1.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Wired to bnOK1's Click in InitializeComponent.
        /// </summary>
        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        /// <summary>
        /// Closes without writing and leaves DialogResult unset, so the caller can tell this apart
        /// from a save.
        /// </summary>
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the BindingSource created by the designer, so disposing it releases
            // that binding.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubOptions));
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.bindData = new System.Windows.Forms.BindingSource(this.components);
            this.pmtLabel6 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel10 = new PmtSoft.Windows.Forms.PmtLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.R5 = new System.Windows.Forms.RadioButton();
            this.R4 = new System.Windows.Forms.RadioButton();
            this.R3 = new System.Windows.Forms.RadioButton();
            this.R2 = new System.Windows.Forms.RadioButton();
            this.R1 = new System.Windows.Forms.RadioButton();
            this.nNo2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.rad0 = new System.Windows.Forms.RadioButton();
            this.pmtLabel8 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nFrom2 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
            this.nFrom1 = new System.Windows.Forms.NumericUpDown();
            this.nNo1 = new System.Windows.Forms.NumericUpDown();
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.lblSubID = new PmtSoft.Windows.Forms.PmtLabel();
            this.lblSubDescr = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).BeginInit();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-3, 349);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(602, 20);
            this.shadow.Text = "Tùy Chọn Sửa Bài Thi/Chấm Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(422, 369);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(500, 368);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(612, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 407);
            this.stInfo.Size = new System.Drawing.Size(612, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 492;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(602, 20);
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
            // pmtLabel6
            // 
            this.pmtLabel6.AutoSize = true;
            this.pmtLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel6.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel6.Location = new System.Drawing.Point(168, 166);
            this.pmtLabel6.Name = "pmtLabel6";
            this.pmtLabel6.Size = new System.Drawing.Size(47, 13);
            this.pmtLabel6.TabIndex = 94;
            this.pmtLabel6.Text = "Từ câu";
            // 
            // pmtLabel10
            // 
            this.pmtLabel10.AutoSize = true;
            this.pmtLabel10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel10.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel10.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel10.Location = new System.Drawing.Point(343, 132);
            this.pmtLabel10.Name = "pmtLabel10";
            this.pmtLabel10.Size = new System.Drawing.Size(179, 13);
            this.pmtLabel10.TabIndex = 100;
            this.pmtLabel10.Text = "Xử lý bài thi làm cả 2 lựa chọn";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.R5);
            this.groupBox2.Controls.Add(this.R4);
            this.groupBox2.Controls.Add(this.R3);
            this.groupBox2.Controls.Add(this.R2);
            this.groupBox2.Controls.Add(this.R1);
            this.groupBox2.Location = new System.Drawing.Point(367, 155);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 132);
            this.groupBox2.TabIndex = 101;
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
            // nNo2
            // 
            this.nNo2.ForeColor = System.Drawing.Color.Navy;
            this.nNo2.Location = new System.Drawing.Point(236, 233);
            this.nNo2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo2.Name = "nNo2";
            this.nNo2.Size = new System.Drawing.Size(52, 20);
            this.nNo2.TabIndex = 99;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.rad0);
            this.groupBox1.Location = new System.Drawing.Point(70, 286);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 49);
            this.groupBox1.TabIndex = 91;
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
            // pmtLabel8
            // 
            this.pmtLabel8.AutoSize = true;
            this.pmtLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel8.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel8.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel8.Location = new System.Drawing.Point(241, 166);
            this.pmtLabel8.Name = "pmtLabel8";
            this.pmtLabel8.Size = new System.Drawing.Size(47, 13);
            this.pmtLabel8.TabIndex = 98;
            this.pmtLabel8.Text = "Số câu";
            // 
            // pmtLabel4
            // 
            this.pmtLabel4.AutoSize = true;
            this.pmtLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel4.Location = new System.Drawing.Point(35, 274);
            this.pmtLabel4.Name = "pmtLabel4";
            this.pmtLabel4.Size = new System.Drawing.Size(113, 13);
            this.pmtLabel4.TabIndex = 90;
            this.pmtLabel4.Text = "Làm tròn điểm đến";
            // 
            // nFrom2
            // 
            this.nFrom2.ForeColor = System.Drawing.Color.Navy;
            this.nFrom2.Location = new System.Drawing.Point(162, 233);
            this.nFrom2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom2.Name = "nFrom2";
            this.nFrom2.Size = new System.Drawing.Size(53, 20);
            this.nFrom2.TabIndex = 97;
            // 
            // pmtLabel7
            // 
            this.pmtLabel7.AutoSize = true;
            this.pmtLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel7.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel7.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel7.Location = new System.Drawing.Point(75, 194);
            this.pmtLabel7.Name = "pmtLabel7";
            this.pmtLabel7.Size = new System.Drawing.Size(71, 13);
            this.pmtLabel7.TabIndex = 92;
            this.pmtLabel7.Text = "Tùy chọn 1";
            // 
            // pmtLabel9
            // 
            this.pmtLabel9.AutoSize = true;
            this.pmtLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel9.Location = new System.Drawing.Point(75, 235);
            this.pmtLabel9.Name = "pmtLabel9";
            this.pmtLabel9.Size = new System.Drawing.Size(71, 13);
            this.pmtLabel9.TabIndex = 96;
            this.pmtLabel9.Text = "Tùy chọn 2";
            // 
            // nFrom1
            // 
            this.nFrom1.ForeColor = System.Drawing.Color.Navy;
            this.nFrom1.Location = new System.Drawing.Point(162, 192);
            this.nFrom1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nFrom1.Name = "nFrom1";
            this.nFrom1.Size = new System.Drawing.Size(53, 20);
            this.nFrom1.TabIndex = 93;
            // 
            // nNo1
            // 
            this.nNo1.ForeColor = System.Drawing.Color.Navy;
            this.nNo1.Location = new System.Drawing.Point(236, 192);
            this.nNo1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nNo1.Name = "nNo1";
            this.nNo1.Size = new System.Drawing.Size(52, 20);
            this.nNo1.TabIndex = 95;
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(38, 58);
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
            this.pmtLabel2.Location = new System.Drawing.Point(38, 97);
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
            this.lblSubID.Location = new System.Drawing.Point(122, 54);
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
            this.lblSubDescr.Location = new System.Drawing.Point(122, 93);
            this.lblSubDescr.Name = "lblSubDescr";
            this.lblSubDescr.Size = new System.Drawing.Size(264, 21);
            this.lblSubDescr.TabIndex = 106;
            this.lblSubDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(38, 132);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(161, 13);
            this.pmtLabel3.TabIndex = 107;
            this.pmtLabel3.Text = "Phần lựa chọn của thí sinh";
            // 
            // SubOptions
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(612, 407);
            this.Controls.Add(this.pmtLabel3);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.lblSubDescr);
            this.Controls.Add(this.lblSubID);
            this.Controls.Add(this.pmtLabel6);
            this.Controls.Add(this.nNo2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pmtLabel10);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pmtLabel8);
            this.Controls.Add(this.pmtLabel4);
            this.Controls.Add(this.nFrom2);
            this.Controls.Add(this.pmtLabel7);
            this.Controls.Add(this.pmtLabel9);
            this.Controls.Add(this.nFrom1);
            this.Controls.Add(this.nNo1);
            this.Name = "SubOptions";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubOptions_Load);
            this.Controls.SetChildIndex(this.nNo1, 0);
            this.Controls.SetChildIndex(this.nFrom1, 0);
            this.Controls.SetChildIndex(this.pmtLabel9, 0);
            this.Controls.SetChildIndex(this.pmtLabel7, 0);
            this.Controls.SetChildIndex(this.nFrom2, 0);
            this.Controls.SetChildIndex(this.pmtLabel4, 0);
            this.Controls.SetChildIndex(this.pmtLabel8, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.pmtLabel10, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.nNo2, 0);
            this.Controls.SetChildIndex(this.pmtLabel6, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.lblSubID, 0);
            this.Controls.SetChildIndex(this.lblSubDescr, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.pmtLabel3, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nNo2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nFrom1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nNo1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
