/*
 * Adds or edits one row of the Exam table through an OleDb data adapter, then prepares the exam's
 * own Data.dat file. On load the whole table is filled, a row with a fresh GUID is added when
 * ExamID is empty, and a BindingSource filtered to that row feeds the text boxes. Saving validates
 * the input. For a new exam it then creates the exam folder, copies sample data, writes the
 * adapter changes, stamps the version, clears a set of tables after a connection reset and records
 * ExamInfo. Every save ends by compacting the file. A caller edits an existing exam by setting
 * ExamID before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using JRO;
namespace SelvaRa.Exam
{
	/// <summary>
	/// Form for adding or editing an exam.
	/// </summary>
	public class EExam : FormBase
	{
		#region Dispose and InitializeComponent

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hooks the OK and exit buttons to button1_Click and button2_Click. Original_ExamID reads
		/// the row's original key version, so updates and deletes match the key as it was filled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EExam));
			this.dbeDescr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.dbeExamNbr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.dbmmoNotes = new PmtSoft.Windows.Forms.PmtRichTextBox();
			this.pmtLabel16 = new PmtSoft.Windows.Forms.PmtLabel();
			this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-9, 254);
			this.LineLabel.Size = new System.Drawing.Size(593, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(476, 20);
			this.shadow.Text = "Thêm/Sửa Kỳ Thi";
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
			this.bnOK1.Location = new System.Drawing.Point(292, 283);
			this.bnOK1.Click += new System.EventHandler(this.button1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(370, 283);
			this.bnExit1.Click += new System.EventHandler(this.button2_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(486, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 330);
			this.stInfo.Size = new System.Drawing.Size(486, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 366;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(476, 20);
			this.lblTitle.Text = "Thêm/Sửa Kỳ Thi";
			// 
			// dbeDescr
			// 
			this.dbeDescr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeDescr.ForeColor = System.Drawing.Color.Navy;
			this.dbeDescr.Location = new System.Drawing.Point(127, 78);
			this.dbeDescr.MaxLength = 100;
			this.dbeDescr.Name = "dbeDescr";
			this.dbeDescr.Size = new System.Drawing.Size(315, 20);
			this.dbeDescr.TabIndex = 23;
			// 
			// dbeExamNbr
			// 
			this.dbeExamNbr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.dbeExamNbr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.dbeExamNbr.ForeColor = System.Drawing.Color.Navy;
			this.dbeExamNbr.Location = new System.Drawing.Point(127, 52);
			this.dbeExamNbr.MaxLength = 50;
			this.dbeExamNbr.Name = "dbeExamNbr";
			this.dbeExamNbr.Size = new System.Drawing.Size(158, 20);
			this.dbeExamNbr.TabIndex = 22;
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(43, 81);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(63, 13);
			this.pmtLabel2.TabIndex = 21;
			this.pmtLabel2.Text = "Tên kỳ thi";
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel1.Location = new System.Drawing.Point(43, 55);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new System.Drawing.Size(59, 13);
			this.pmtLabel1.TabIndex = 20;
			this.pmtLabel1.Text = "Mã kỳ thi";
			// 
			// dbmmoNotes
			// 
			this.dbmmoNotes.ForeColor = System.Drawing.Color.Navy;
			this.dbmmoNotes.Location = new System.Drawing.Point(127, 125);
			this.dbmmoNotes.Name = "dbmmoNotes";
			this.dbmmoNotes.Size = new System.Drawing.Size(315, 94);
			this.dbmmoNotes.TabIndex = 46;
			this.dbmmoNotes.Text = "";
			// 
			// pmtLabel16
			// 
			this.pmtLabel16.AutoSize = true;
			this.pmtLabel16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel16.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel16.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel16.Location = new System.Drawing.Point(43, 125);
			this.pmtLabel16.Name = "pmtLabel16";
			this.pmtLabel16.Size = new System.Drawing.Size(48, 13);
			this.pmtLabel16.TabIndex = 45;
			this.pmtLabel16.Text = "Ghi chú";
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From Exam";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "INSERT INTO [Exam] ([ExamID], [ExamNbr], [Descr], [FirstExecuteDate], [ManagerNam" +
				"e], [SecretaryName], [OptPaperCaption], [UsingGroupYN], [Status], [Notes]) VALUE" +
				"S (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								   new System.Data.OleDb.OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Guid, 0, "ExamID"),
																								   new System.Data.OleDb.OleDbParameter("ExamNbr", System.Data.OleDb.OleDbType.VarChar, 0, "ExamNbr"),
																								   new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
																								   new System.Data.OleDb.OleDbParameter("FirstExecuteDate", System.Data.OleDb.OleDbType.Date, 0, "FirstExecuteDate"),
																								   new System.Data.OleDb.OleDbParameter("ManagerName", System.Data.OleDb.OleDbType.VarWChar, 0, "ManagerName"),
																								   new System.Data.OleDb.OleDbParameter("SecretaryName", System.Data.OleDb.OleDbType.VarWChar, 0, "SecretaryName"),
																								   new System.Data.OleDb.OleDbParameter("OptPaperCaption", System.Data.OleDb.OleDbType.VarWChar, 0, "OptPaperCaption"),
																								   new System.Data.OleDb.OleDbParameter("UsingGroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "UsingGroupYN"),
																								   new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.Char, 0, "Status"),
																								   new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Notes")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								   new System.Data.OleDb.OleDbParameter("ExamID", System.Data.OleDb.OleDbType.Guid, 0, "ExamID"),
																								   new System.Data.OleDb.OleDbParameter("ExamNbr", System.Data.OleDb.OleDbType.VarChar, 0, "ExamNbr"),
																								   new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
																								   new System.Data.OleDb.OleDbParameter("FirstExecuteDate", System.Data.OleDb.OleDbType.Date, 0, "FirstExecuteDate"),
																								   new System.Data.OleDb.OleDbParameter("ManagerName", System.Data.OleDb.OleDbType.VarWChar, 0, "ManagerName"),
																								   new System.Data.OleDb.OleDbParameter("SecretaryName", System.Data.OleDb.OleDbType.VarWChar, 0, "SecretaryName"),
																								   new System.Data.OleDb.OleDbParameter("OptPaperCaption", System.Data.OleDb.OleDbType.VarWChar, 0, "OptPaperCaption"),
																								   new System.Data.OleDb.OleDbParameter("UsingGroupYN", System.Data.OleDb.OleDbType.Boolean, 0, "UsingGroupYN"),
																								   new System.Data.OleDb.OleDbParameter("Status", System.Data.OleDb.OleDbType.Char, 0, "Status"),
																								   new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.LongVarWChar, 0, "Notes"),
																								   new System.Data.OleDb.OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Exam] WHERE ([ExamID] = Original_ExamID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
																								   new System.Data.OleDb.OleDbParameter("Original_ExamID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "ExamID", System.Data.DataRowVersion.Original, null)});
			// 
			// OleDbDataAdapter
			// 
			this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									   new System.Data.Common.DataTableMapping("Table", "Exam", new System.Data.Common.DataColumnMapping[] {
																																																			  new System.Data.Common.DataColumnMapping("ExamID", "ExamID"),
																																																			  new System.Data.Common.DataColumnMapping("ExamNbr", "ExamNbr"),
																																																			  new System.Data.Common.DataColumnMapping("Descr", "Descr"),
																																																			  new System.Data.Common.DataColumnMapping("FirstExecuteDate", "FirstExecuteDate"),
																																																			  new System.Data.Common.DataColumnMapping("ManagerName", "ManagerName"),
																																																			  new System.Data.Common.DataColumnMapping("SecretaryName", "SecretaryName"),
																																																			  new System.Data.Common.DataColumnMapping("OptPaperCaption", "OptPaperCaption"),
																																																			  new System.Data.Common.DataColumnMapping("UsingGroupYN", "UsingGroupYN"),
																																																			  new System.Data.Common.DataColumnMapping("Status", "Status"),
																																																			  new System.Data.Common.DataColumnMapping("Notes", "Notes")})});
			this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// EExam
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(486, 330);
			this.Controls.Add(this.pmtLabel1);
			this.Controls.Add(this.pmtLabel2);
			this.Controls.Add(this.dbeExamNbr);
			this.Controls.Add(this.dbeDescr);
			this.Controls.Add(this.dbmmoNotes);
			this.Controls.Add(this.pmtLabel16);
			this.Name = "EExam";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			this.Load += new System.EventHandler(this.EExam_Load);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.pmtLabel16, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.dbmmoNotes, 0);
			this.Controls.SetChildIndex(this.dbeDescr, 0);
			this.Controls.SetChildIndex(this.dbeExamNbr, 0);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.pmtLabel1, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Define variables
		//Check new or edit
		bool edited = false;
		
		//Declare
		private PmtSoft.Windows.Forms.PmtTextBox dbeDescr;
		private PmtSoft.Windows.Forms.PmtTextBox dbeExamNbr;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		/// <summary>
		/// Holds every Exam row after Fill; Update writes back only the rows added or changed here.
		/// </summary>
		private System.Data.DataTable tbExam = new DataTable();		
		/// <summary>
		/// An empty value means a new exam; any other value is taken as the GUID string of an
		/// existing row.
		/// </summary>
		public string ExamID = "";
		private PmtSoft.Windows.Forms.PmtRichTextBox dbmmoNotes;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel16;
		private System.Data.OleDb.OleDbCommand sqlSelectCommand1;
		private System.Data.OleDb.OleDbCommand sqlInsertCommand1;
		private System.Data.OleDb.OleDbCommand sqlUpdateCommand1;
		private System.Data.OleDb.OleDbCommand sqlDeleteCommand1;
		private System.Data.OleDb.OleDbDataAdapter OleDbDataAdapter;
		private BindingSource bindData;
		#endregion

		public EExam()
		{					
			InitializeComponent();      
		}		
        private void EExam_Load(object sender, System.EventArgs e)
		{
			this.sqlSelectCommand1.Connection = DbConnect.CnMain;
			this.sqlUpdateCommand1.Connection = DbConnect.CnMain;
			this.sqlInsertCommand1.Connection = DbConnect.CnMain;
            // Must run before the branch below, which replaces an empty ExamID with a new GUID.
            if (ExamID !="") edited = true;						

			this.OleDbDataAdapter.Fill(tbExam);
			// Rebuilt over the filled table, replacing the BindingSource created in
			// InitializeComponent.
			bindData = new BindingSource(tbExam, tbExam.TableName);
			
			if (ExamID == "")
			{
				// The new row gets only its key; other columns stay empty until the bound controls
				// push values.
				ExamID = PubFuncs.GetNewGUID();
				DataRow r = tbExam.NewRow();				
				r["ExamID"] = ExamID;
				tbExam.Rows.Add(r);
			}
			// Converting the string lets it compare with the Guid column, leaving only this exam's
			// row as Current.
			bindData.Filter = "ExamID= Convert('" + ExamID + "','System.Guid')";
			if (edited)
			{				
				DataRowView rv = (DataRowView)bindData.Current;				
				BindingControls(rv);
				// The number is locked when editing because CheckInput skips the duplicate check
				// in that case.
				this.dbeExamNbr.Enabled = false;
			}
			BindingControls();
		}
		private void BindingControls(DataRowView dv)
		{}
		private void BindingControls()
		{
			// With OnValidation, typed text reaches the row when the control validates; EndEdit in
			// RunCmdDefault commits it.
			this.dbeExamNbr.DataBindings.Add("Text",bindData,"ExamNbr",true, DataSourceUpdateMode.OnValidation);
			this.dbeDescr.DataBindings.Add("Text",bindData,"Descr",true, DataSourceUpdateMode.OnValidation);
			this.dbmmoNotes.DataBindings.Add("Text",bindData,"Notes",true, DataSourceUpdateMode.OnValidation);
		}		
		/// <summary>
		/// Closes without setting DialogResult to Yes.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private bool CheckInput()
		{
			// Writing the trimmed text back means the bound ExamNbr column also gets the trimmed
			// value.
			this.dbeExamNbr.Text = this.dbeExamNbr.Text.Trim();
			if (!edited)
			{
				if (PubFuncs.CheckNbrExist(this.dbeExamNbr.Text.Trim(),"Exam","ExamNbr",DbConnect.CnMain))
				{
					PmtSoft.Windows.Forms.MsgBox.Show("Mã kỳ thi đã có!");
					this.dbeExamNbr.Focus();
					return false;
				}
			}
			if (this.dbeExamNbr.Text.Trim() == "")
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Mã kỳ thi không rỗng!");
				this.dbeExamNbr.Focus();
				return false;
			}
			if (this.dbeDescr.Text.Trim() == "")
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Tên kỳ thi không rỗng!");
				this.dbeDescr.Focus();
				return false;
			}
			return true;
		}
		protected override void RunCmdDefault()
		{
			if (!CheckInput()) return;
			// Compared case-insensitively, so "Templates " becomes "templates" and is refused when
			// FullFunction is nonzero; the form stays open.
			if (this.dbeExamNbr.Text.ToLower().Trim() == "templates" && FullFunction != 0)
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Không được đặt mã kỳ thi là templates!",PublicVars.msgTitle);			
			}
			else
			{
				if (!edited)
				{
					//Create folder
					try
					{
						// CreateDirectory also succeeds when the folder exists; any exception is
						// ignored.
						System.IO.Directory.CreateDirectory(PublicVars.DataDir + "\\"+this.dbeExamNbr.Text); 
					}
					catch{}

					if (System.IO.File.Exists(PublicVars.DataDir + "\\"+this.dbeExamNbr.Text+"\\Data.dat"))
					{
						// Only a Yes result continues; after that every file in the folder is
						// deleted, ignoring failures one by one.
						if (PmtSoft.Windows.Forms.MsgBox.Show("File dữ liệu:\n" + PublicVars.DataDir + "\\"+this.dbeExamNbr.Text+"\\Data.dat\nđã được tạo lập trước đây. Chấp nhận hủy file dữ liệu cũ?",PublicVars.msgTitle,PmtSoft.Windows.Forms.MsgBoxButton.OKCancel, PmtSoft.Windows.Forms.MsgBoxIcon.Question) != DialogResult.Yes) return;
						string[] lst = System.IO.Directory.GetFiles(PublicVars.DataDir + "\\"+this.dbeExamNbr.Text,"*.*");
						foreach (string file in lst)
						{
							try
							{
								System.IO.File.Delete(file);
							}
							catch {}
						}					
					}
					DbConnect.CopySampleData(PublicVars.DataDir + "\\"+this.dbeExamNbr.Text+"\\Data.dat");					
				}
				
				// Commits pending binding edits to the row before Update sends inserts and
				// changes.
				bindData.EndEdit();
				this.OleDbDataAdapter.Update(tbExam);
				if (!edited)
				{
                    PublicVars.CurExam = this.dbeExamNbr.Text;
                    // Runs after Update, so the new row already exists to receive the version.
                    DbConnect.ExecSql("Update Exam Set Version=? Where ExamNbr=?", DbConnect.CnMain, new OleDbParameter[] { new OleDbParameter("Version", PublicVars.ProductVersion), new OleDbParameter("ExamNbr", this.dbeExamNbr.Text) });
					
					PublicVars.CurPaper = "";
					DbConnect.ResetConnecttion();
					// delete data
					DbConnect.ExecSql("Delete From MatrixDetail");
					DbConnect.ExecSql("Delete From Matrix");
					DbConnect.ExecSql("Delete From Subject");
					DbConnect.ExecSql("Delete From Question");
					DbConnect.ExecSql("Delete From Hoanvi");
					DbConnect.ExecSql("Delete From Dethi");
					DbConnect.ExecSql("Delete From Baithi");

					DbConnect.ExecSql("Delete From SamplePaperGroup");
					DbConnect.ExecSql("Delete From SwapPaper");
					DbConnect.ExecSql("Delete From SwapPaperQuestion");
					// ExamID and the current date are put into the SQL text; the other four values
					// bind to the ? marks in order.
					DbConnect.ExecSql("Insert Into ExamInfo(ExamID,ExamNbr,Descr,Version,CreateDate,Notes) Values(" + PubFuncs.ToGuid(ExamID) + ",?,?,?,#" + PubFuncs.FormatDate(DateTime.Now) + "#,?)", new OleDbParameter[] { new OleDbParameter("ExamNbr", this.dbeExamNbr.Text), new OleDbParameter("Descr", this.dbeDescr.Text), new OleDbParameter("Version", PublicVars.ProductVersion), new OleDbParameter("Notes", this.dbmmoNotes.Text) });
				}
                // Runs for new and edited exams alike.
                Pack(this.dbeExamNbr.Text.Trim());
				this.DialogResult = DialogResult.Yes;
				this.Close();
			}
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}
		/// <summary>
		/// Compacts into Data.dat1, then deletes the original and renames the copy; any failure is
		/// swallowed, and if deletion fails the compacted copy stays beside it.
		/// </summary>
		public static void Pack(string examnbr)
		{
			string connstr = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=" + PublicVars.DataDir + "\\" + examnbr + "\\Data.dat";			
			JetEngineClass jt = new JetEngineClass();
			try
			{
				jt.CompactDatabase(connstr,connstr + "1");
				// copy to data
				string tmpfile = PublicVars.DataDir + "\\" + examnbr + "\\Data.dat";
				System.IO.File.Delete(tmpfile);
				System.IO.File.Move(tmpfile + "1",tmpfile);
			}
			catch {}
		}
	}	
}
