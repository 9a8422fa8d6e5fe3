/*
 * Lets the user create or edit one Matrix record made of a code, a description and a question
 * count. On load, the form reads the Matrix table into a DataTable and picks the row whose
 * MatrixID matches. When no ID was given, it generates a new GUID first. It then binds the three
 * inputs to that row. Saving validates the inputs and checks that the code is not taken, then
 * writes the record with a direct Update or Insert statement. The caller must set MatrixID, and
 * optionally GoToDetail, before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using PmtSoft.Windows.Forms;
using PmtSoft.Utilities.FontConvert;

namespace SelvaRa.QBank
{
    public class MatrixEditor : SelvaRa.FormBase
    {
        /// <summary>
        /// True when the form opened with an existing MatrixID; it chooses Update over Insert and
        /// lets an unchanged code skip the duplicate check.
        /// </summary>
        private bool edited = false;

        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private PmtSoft.Windows.Forms.PmtTextBox txtNbr;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
        private PmtSoft.Windows.Forms.PmtTextBox txtDescr;
        private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
        private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
        private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
        private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
        private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
        private BindingSource bindData;
        /// <summary>
        /// Empty means a new matrix. Load replaces it with a new GUID, so afterwards it holds the
        /// ID that gets saved. It is spliced into the SQL text of both statements.
        /// </summary>
        public string MatrixID = "";
        private DataTable tbSubj = new DataTable();
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel3;
        private NumericUpDown nNoOfAnswers;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel4;
        private GroupBox groupBox1;
        private RadioButton rad3;
        private RadioButton rad2;
        private RadioButton rad1;
        private RadioButton rad0;
        private NumericUpDown nNoOfQuestions;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel5;
        private NumericUpDown nNo1;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel6;
        private NumericUpDown nFrom1;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel7;
        private NumericUpDown nNo2;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel8;
        private NumericUpDown nFrom2;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel9;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel10;
        private GroupBox groupBox2;
        private RadioButton R4;
        private RadioButton R3;
        private RadioButton R2;
        private RadioButton R1;
        private RadioButton R5;
        private GroupBox groupBox3;
        /// <summary>
        /// When true, a successful save opens MatrixDetail for the same MatrixID before this form
        /// closes.
        /// </summary>
        public bool GoToDetail = false;
        /// <summary>
        /// The loaded code, trimmed, so an edit that keeps its code is not rejected as a duplicate
        /// of itself.
        /// </summary>
        string oldNbr = null;
        private System.ComponentModel.IContainer components = null;
        public MatrixEditor()
        {
            InitializeComponent();
        }

        private void SubEditor_Load(object sender, EventArgs e)
        {
            oleDbConnection = DbConnect.CnMain;
            sqlSelectCommand1.Connection = oleDbConnection;
            sqlInsertCommand1.Connection = oleDbConnection;
            sqlUpdateCommand1.Connection = oleDbConnection;

            // Replaces the designer's Subject query so Fill loads every Matrix row; the binding
            // filter below narrows them to one.
            OleDbDataAdapter.SelectCommand.CommandText = "Select * From Matrix";
            OleDbDataAdapter.Fill(tbSubj);

            // Must run before MatrixID is replaced with a generated GUID, or every form would
            // count as an edit.
            edited = MatrixID != "";
            bindData = new BindingSource(tbSubj, tbSubj.TableName);
            if (MatrixID == "")
            {
                MatrixID = PubFuncs.GetNewGUID();
                // A blank row carrying the new ID is added only when the Matrix table is empty.
                if (tbSubj.Rows.Count == 0)
                {
                    DataRow rw = tbSubj.NewRow();
                    rw["MatrixID"] = MatrixID;
                    tbSubj.Rows.Add(rw);
                }
                else
                {
                }
            }
            // The column holds GUIDs, so the string ID is converted before comparing; Current is
            // then the matching row.
            bindData.Filter = "[MatrixID]=Convert('" + MatrixID + "','System.Guid')";
            if (edited)
            {
                try
                {
                    // This reads the filtered row, and any failure leaves oldNbr null.
                    oldNbr = ((DataRowView)bindData.Current)["MatrixNbr"].ToString().Trim();
                }
                catch { }
            }
            // With OnValidation, control values reach the row only when a control validates. The
            // save reads the controls directly, so the row mainly feeds the display.
            txtNbr.DataBindings.Add("Text", bindData, "MatrixNbr", true, DataSourceUpdateMode.OnValidation);
            txtDescr.DataBindings.Add("Text", bindData, "Descr", true, DataSourceUpdateMode.OnValidation);
            nNoOfQuestions.DataBindings.Add("Value", bindData, "NoOfQuestions", true, DataSourceUpdateMode.OnValidation);
        }
        protected override void RunCmdDefault()
        {
            // Writes the trimmed code back so the duplicate check and both statements use the same
            // value.
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text.Trim() == "")
            {
                MsgBox.Show("Mã ma trận không rỗng!");
                txtNbr.Focus();
            }
            else
            {
                // Uniqueness is checked for new templates and for edits that change the code.
                if (!edited || !string.Equals(txtNbr.Text, oldNbr, StringComparison.OrdinalIgnoreCase))
                {
                    // Checked against the database, so codes added since the table was filled are
                    // also caught.
                    if (PubFuncs.CheckNbrExist(txtNbr.Text, "Matrix", "MatrixNbr", DbConnect.CnMain))
                    {
                        MsgBox.Show("Mã ma trận đã có rồi!");
                        txtNbr.Focus();
                        // Returns with the form still open so the user can change the code.
                        return;
                    }
                }
                if (txtDescr.Text.Trim() == "")
                {
                    MsgBox.Show("Tên ma trận không rỗng!");
                    txtDescr.Focus();
                }
                else
                {
                    DataRowView dr = (DataRowView)bindData.Current;
                    // Commits the bound row's pending edit before the direct SQL write and the
                    // close.
                    bindData.EndEdit();
                    if (edited)
                    {
#pragma warning disable CS0618 // 'DbConnect.ExecSql(string, OleDbConnection, params OleDbParameter[])' is obsolete
                        // OLE DB markers are positional, so the parameters must stay in the order
                        // code, description, question count.
                        DbConnect.ExecSql("Update Matrix Set MatrixNbr=?"
                          + ",Descr=?"
                          + ",NoOfQuestions=?"
                          + " Where MatrixID=" + MatrixID, DbConnect.CnMain,
                          new OleDbParameter("MatrixNbr", txtNbr.Text.Trim()),
                          new OleDbParameter("Descr", txtDescr.Text.Trim()),
                          new OleDbParameter("NoOfQuestions", nNoOfQuestions.Value));
#pragma warning restore CS0618 // 'DbConnect.ExecSql(string, OleDbConnection, params OleDbParameter[])' is obsolete
                    }
                    else
                    {
#pragma warning disable CS0618 // 'DbConnect.ExecSql(string, OleDbConnection, params OleDbParameter[])' is obsolete
                        // SubjectID comes from PublicVars.SubParentID, attaching the new matrix to
                        // the subject chosen elsewhere.
                        DbConnect.ExecSql("Insert Into Matrix(MatrixID,MatrixNbr,Descr,NoOfQuestions, SubjectID)"
                            + " Values(" + MatrixID + ",?,?,?,"
                            + PublicVars.SubParentID + ")", DbConnect.CnMain,
                            new OleDbParameter("MatrixNbr", txtNbr.Text.Trim()),
                            new OleDbParameter("Descr", txtDescr.Text.Trim()),
                            new OleDbParameter("NoOfQuestions", nNoOfQuestions.Value));
#pragma warning restore CS0618 // 'DbConnect.ExecSql(string, OleDbConnection, params OleDbParameter[])' is obsolete
                    }
                    if (GoToDetail)
                    {
                        MatrixDetail f = new MatrixDetail();
                        f.MatrixID = MatrixID;
                        ShowForm(f);
                    }
                    // Yes tells the caller a record was written; the Exit button closes without
                    // setting it.
                    DialogResult = DialogResult.Yes;
                    Close();
                }
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // The OK button reuses the default command, so both go through the same validation and
            // save.
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Disposes the designer container, which owns the binding source, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the layout, this wires the OK, Exit and Load handlers. It caps the code
        /// at 50 upper-case characters and the description at 100, and limits the question count to
        /// 0 through 1000. The option group box3 is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixEditor));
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
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-13, 194);
            this.LineLabel.Size = new System.Drawing.Size(651, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(435, 20);
            this.shadow.Text = "Thêm/Sửa Ma Trận";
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
            this.bnOK1.Location = new System.Drawing.Point(273, 229);
            this.bnOK1.TabIndex = 4;
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(351, 229);
            this.bnExit1.TabIndex = 5;
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(445, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 278);
            this.stInfo.Size = new System.Drawing.Size(445, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 325;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(435, 20);
            this.lblTitle.Text = "Thêm/Sửa Ma Trận";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(31, 66);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(70, 13);
            this.pmtLabel1.TabIndex = 2;
            this.pmtLabel1.Text = "Mã ma trận";
            // 
            // txtNbr
            // 
            this.txtNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(128, 63);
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
            this.pmtLabel2.Location = new System.Drawing.Point(31, 100);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(75, 13);
            this.pmtLabel2.TabIndex = 7;
            this.pmtLabel2.Text = "Tên ma trận";
            // 
            // txtDescr
            // 
            this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtDescr.Location = new System.Drawing.Point(128, 97);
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
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Subject] ([SubjectID], [SubjectNbr], [Descr]) VALUES (?, ?, ?)";
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "UPDATE [Subject] SET [SubjectID] = ?, [SubjectNbr] = ?, [Descr] = ? WHERE ([Subje" +
                "ctID] = ?)";
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"),
            new System.Data.OleDb.OleDbParameter("SubjectNbr", System.Data.OleDb.OleDbType.VarChar, 0, "SubjectNbr"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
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
            this.nNoOfQuestions.Location = new System.Drawing.Point(128, 132);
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
            this.pmtLabel5.Location = new System.Drawing.Point(31, 135);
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
            this.groupBox3.Location = new System.Drawing.Point(305, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(295, 121);
            this.groupBox3.TabIndex = 87;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = false;
            // 
            // MatrixEditor
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(445, 278);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.nNoOfQuestions);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.pmtLabel5);
            this.Name = "MatrixEditor";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
            this.Load += new System.EventHandler(this.SubEditor_Load);
            this.Controls.SetChildIndex(this.pmtLabel5, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.nNoOfQuestions, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.txtDescr, 0);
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
