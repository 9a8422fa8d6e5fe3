/*
 * A dialog for creating or editing one row of the PrintTemplate table, whose Word template is
 * stored as bytes in the Content column. On load it fills the whole table through the adapter. It
 * then either keeps the caller's TemplateID or adds a new row under a fresh GUID, and filters the
 * binding source down to that single row. Saving checks the name and file, copies the file bytes
 * into the current row, and has the adapter write the changes back. Viewing writes the stored
 * bytes to a temporary file and opens it in Word.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using PmtSoft.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;

namespace SelvaRa.Lists
{
	public class TemplateEditor : FormBase
	{	
		PmtLabel pmtLabel2;
		PmtTextBox txtDescr;
		PmtTextBox txtFile;
		OleDbCommand sqlSelectCommand1;
		OleDbCommand sqlInsertCommand1;
		OleDbCommand sqlUpdateCommand1;
		OleDbCommand sqlDeleteCommand1;
		OleDbDataAdapter OleDbDataAdapter;
		private PmtLabel pmtLabel10;
		private Button bnBrowse;
		/// <summary>
		/// Holds every PrintTemplate row; bindData narrows it to the one being edited.
		/// </summary>
		System.Data.DataTable tbTemplate = new DataTable();
		protected PmtMenuButton bnView;
		string oldNbr = "";
		BindingSource bindData;
		/// <summary>
		/// True when the caller passed an existing TemplateID; it enables viewing and lets a save
		/// keep the stored content without a new file.
		/// </summary>
		bool edited;
		/// <summary>
		/// Set by the caller before the form loads; empty means a new template is created.
		/// </summary>
		public string TemplateID = "";
		
		
		private System.ComponentModel.IContainer components = null;

		public TemplateEditor()
		{
			InitializeComponent();
		}

		private void TempEditor_Load(object sender, System.EventArgs e)
		{
			sqlSelectCommand1.Connection=DbConnect.CnMain;
			sqlInsertCommand1.Connection=DbConnect.CnMain;
			sqlUpdateCommand1.Connection=DbConnect.CnMain;
			
			OleDbDataAdapter.Fill(tbTemplate);
            // Must be computed before TemplateID is replaced by a new GUID below.
            edited = TemplateID != "";
            bindData = new BindingSource(tbTemplate,tbTemplate.TableName);
			bnView.Enabled = edited;
			if(TemplateID=="")
			{
				TemplateID = PubFuncs.GetNewGUID();
				System.Data.DataRow row = tbTemplate.NewRow();
				
				row["TemplateID"] = TemplateID;
				
				row["ParQSpaceBefore"] = 0;
				row["ParMQSpaceBefore"] = 0;
				
				row["ParQLeftIndent"] = 0;
				row["ParMQLeftIndent"] = 0;

				tbTemplate.Rows.Add(row);
			}
            
			// The column holds Guid values, so the string is converted inside the filter
			// expression; only the matching row stays visible and becomes bindData.Current.
			bindData.Filter = "TemplateID=Convert('" + TemplateID + "','System.Guid')";
			this.txtDescr.DataBindings.Add("Text",bindData, "Descr",true,DataSourceUpdateMode.OnValidation);              
			
			oldNbr = txtDescr.Text;
			
			// The default template's name is locked.
			if(PubFuncs.ToGuid(TemplateID)==PublicVars.DefaultTemplate)
				this.txtDescr.Enabled=false;
		}
		protected override void RunCmdDefault()
		{
			if(txtDescr.Text.Trim()=="")
			{
				MsgBox.Show("Tên không thể rỗng!");
				txtDescr.Focus(); 
				return;
			}
			
			if(txtFile.Text.Trim()!="")
			{
				
				// Only existing files whose extension, lowercased, is ".doc" pass; "A.DOC" is
				// accepted, "a.docx" is refused.
				if(File.Exists(txtFile.Text.Trim())&& (new FileInfo(txtFile.Text.Trim())).Extension.ToLower()==".doc")
				{
					try
					{
						byte[] oldContent = File.ReadAllBytes(txtFile.Text.Trim());
						System.Data.DataRowView drv = (System.Data.DataRowView)this.bindData.Current;
						drv["Content"] = oldContent;
					}
					catch
					{
						MsgBox.Show("Không mở được file. Đóng file lại trước.", PublicVars.msgTitle);
						return;
					}
					
				}
				else
				{
					MsgBox.Show("File template phải là file word!");
					txtFile.Focus(); 
					return;
				}
				
			}
			else
			{
				// A new template has no stored content, so it needs a file; an existing one keeps
				// its old bytes.
				if(!edited)
				{
					MsgBox.Show("Chưa chọn file template");
					txtFile.Focus(); 
					return;
				}
			}
			// Commits pending bound edits to the row so Update sees them; a new row goes out
			// through the insert command, a changed one through the update command.
			bindData.EndEdit();
			OleDbDataAdapter.Update(tbTemplate);			

			this.DialogResult=DialogResult.Yes;
			this.Close();
		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}

		private void bnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter="Word Document|*.doc";


			ofd.InitialDirectory=PublicVars.CurDir+"\\Templates";
			ofd.Title = "Nạp Trang Mẫu";
			if(ofd.ShowDialog()==DialogResult.OK)
				txtFile.Text = ofd.FileName;
		}

		private void bnView_Click(object sender, System.EventArgs e)
		{
			MsgBox.Show("Chức năng này chỉ được xem, không thể lưu lại được.\nNếu cần sửa đổi, lưu thành file khác rồi load file đó trong định nghĩa template.");
			// With the filter in place, Current is the edited row or null.
			System.Data.DataRowView drv = (System.Data.DataRowView)this.bindData.Current;
			if(drv!=null)
			{
				object filename = "";
				try
				{
					byte[] oldContent = (byte[])drv["Content"];
					// The same temporary path is overwritten on each view.
					FileStream fs = new FileStream(PublicVars.CurDir+"\\Temp\\tmp.doc", FileMode.Create);
					fs.Write(oldContent,0,oldContent.Length);
					filename = fs.Name;
					fs.Close();						
				}
				catch
				{
					MsgBox.Show("Không mở được file. Đóng file lại trước.", PublicVars.msgTitle);
					return;
				}
				ApplicationClass WordApp = new ApplicationClass();
			
				WordApp.Visible = true;
				object F = WdSaveFormat.wdFormatDocument;
				object missing = System.Type.Missing;
				try
				{
					// If the full Open call throws, the older OpenOld call is tried with the same
					// file and format.
					WordApp.Documents.Open(ref filename,ref missing,ref missing,ref missing,
						ref missing,ref missing,ref missing,ref missing,ref missing,
						ref F,ref missing,ref missing,ref missing,ref missing,
						ref missing,ref missing);
				}
				catch
				{
					WordApp.Documents.OpenOld(ref filename,ref missing,ref missing,ref missing,
						ref missing,ref missing,ref missing,ref missing,ref missing,
						ref F);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditor));
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.txtDescr = new PmtSoft.Windows.Forms.PmtTextBox();
			this.txtFile = new PmtSoft.Windows.Forms.PmtTextBox();
			this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.pmtLabel10 = new PmtSoft.Windows.Forms.PmtLabel();
			this.bnBrowse = new System.Windows.Forms.Button();
			this.bnView = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-8, 230);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(434, 20);
			this.shadow.Text = "Trang Định Nghĩa Từ Tệp";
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
			this.bnOK1.Location = new System.Drawing.Point(282, 258);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(360, 258);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(444, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 307);
			this.stInfo.Size = new System.Drawing.Size(444, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 324;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(434, 20);
			this.lblTitle.Text = "Trang Định Nghĩa Từ Tệp";
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(33, 98);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(28, 13);
			this.pmtLabel2.TabIndex = 7;
			this.pmtLabel2.Text = "Tên";
			// 
			// txtDescr
			// 
			this.txtDescr.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtDescr.ForeColor = System.Drawing.Color.Navy;
			this.txtDescr.Location = new System.Drawing.Point(109, 95);
			this.txtDescr.MaxLength = 100;
			this.txtDescr.Name = "txtDescr";
			this.txtDescr.Size = new System.Drawing.Size(245, 20);
			this.txtDescr.TabIndex = 11;
			// 
			// txtFile
			// 
			this.txtFile.Font = new System.Drawing.Font("Tahoma", 8F);
			this.txtFile.ForeColor = System.Drawing.Color.Navy;
			this.txtFile.Location = new System.Drawing.Point(109, 151);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(245, 20);
			this.txtFile.TabIndex = 23;
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "Select * From PrintTemplate";
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("TemplateID", System.Data.OleDb.OleDbType.Guid, 0, "TemplateID"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"),
            new System.Data.OleDb.OleDbParameter("ParQSpaceBefore", System.Data.OleDb.OleDbType.Integer, 0, "ParQSpaceBefore"),
            new System.Data.OleDb.OleDbParameter("ParMQSpaceBefore", System.Data.OleDb.OleDbType.Integer, 0, "ParMQSpaceBefore"),
            new System.Data.OleDb.OleDbParameter("ParQLeftIndent", System.Data.OleDb.OleDbType.Single, 0, "ParQLeftIndent"),
            new System.Data.OleDb.OleDbParameter("ParMQLeftIndent", System.Data.OleDb.OleDbType.Single, 0, "ParMQLeftIndent"),
            new System.Data.OleDb.OleDbParameter("ParFontSize", System.Data.OleDb.OleDbType.Integer, 0, "ParFontSize"),
            new System.Data.OleDb.OleDbParameter("ParFontName", System.Data.OleDb.OleDbType.VarChar, 0, "ParFontName"),
            new System.Data.OleDb.OleDbParameter("HeaderID", System.Data.OleDb.OleDbType.Guid, 0, "HeaderID"),
            new System.Data.OleDb.OleDbParameter("FooterID", System.Data.OleDb.OleDbType.Guid, 0, "FooterID")});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("TemplateID", System.Data.OleDb.OleDbType.Guid, 0, "TemplateID"),
            new System.Data.OleDb.OleDbParameter("Descr", System.Data.OleDb.OleDbType.VarWChar, 0, "Descr"),
            new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"),
            new System.Data.OleDb.OleDbParameter("ParQSpaceBefore", System.Data.OleDb.OleDbType.Integer, 0, "ParQSpaceBefore"),
            new System.Data.OleDb.OleDbParameter("ParMQSpaceBefore", System.Data.OleDb.OleDbType.Integer, 0, "ParMQSpaceBefore"),
            new System.Data.OleDb.OleDbParameter("ParQLeftIndent", System.Data.OleDb.OleDbType.Single, 0, "ParQLeftIndent"),
            new System.Data.OleDb.OleDbParameter("ParMQLeftIndent", System.Data.OleDb.OleDbType.Single, 0, "ParMQLeftIndent"),
            new System.Data.OleDb.OleDbParameter("ParFontSize", System.Data.OleDb.OleDbType.Integer, 0, "ParFontSize"),
            new System.Data.OleDb.OleDbParameter("ParFontName", System.Data.OleDb.OleDbType.VarChar, 0, "ParFontName"),
            new System.Data.OleDb.OleDbParameter("HeaderID", System.Data.OleDb.OleDbType.Guid, 0, "HeaderID"),
            new System.Data.OleDb.OleDbParameter("FooterID", System.Data.OleDb.OleDbType.Guid, 0, "FooterID"),
            new System.Data.OleDb.OleDbParameter("Original_TemplateID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [PrintTemplate] WHERE ([TemplateID] = Original_TemplateID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_TemplateID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "TemplateID", System.Data.DataRowVersion.Original, null)});
			// 
			// OleDbDataAdapter
			// 
			this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
			this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
			this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PrintTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("TemplateID", "TemplateID"),
                        new System.Data.Common.DataColumnMapping("Descr", "Descr"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("ParQSpaceBefore", "ParQSpaceBefore"),
                        new System.Data.Common.DataColumnMapping("ParMQSpaceBefore", "ParMQSpaceBefore"),
                        new System.Data.Common.DataColumnMapping("ParQLeftIndent", "ParQLeftIndent"),
                        new System.Data.Common.DataColumnMapping("ParMQLeftIndent", "ParMQLeftIndent"),
                        new System.Data.Common.DataColumnMapping("ParFontSize", "ParFontSize"),
                        new System.Data.Common.DataColumnMapping("ParFontName", "ParFontName"),
                        new System.Data.Common.DataColumnMapping("HeaderID", "HeaderID"),
                        new System.Data.Common.DataColumnMapping("FooterID", "FooterID")})});
			this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// pmtLabel10
			// 
			this.pmtLabel10.AutoSize = true;
			this.pmtLabel10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.pmtLabel10.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel10.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel10.Location = new System.Drawing.Point(33, 154);
			this.pmtLabel10.Name = "pmtLabel10";
			this.pmtLabel10.Size = new System.Drawing.Size(56, 13);
			this.pmtLabel10.TabIndex = 32;
			this.pmtLabel10.Text = "Tệp mẫu";
			// 
			// bnBrowse
			// 
			this.bnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnBrowse.ForeColor = System.Drawing.Color.Navy;
			this.bnBrowse.Location = new System.Drawing.Point(362, 149);
			this.bnBrowse.Name = "bnBrowse";
			this.bnBrowse.Size = new System.Drawing.Size(37, 23);
			this.bnBrowse.TabIndex = 33;
			this.bnBrowse.Text = "...";
			this.bnBrowse.UseVisualStyleBackColor = true;
			this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
			// 
			// bnView
			// 
			this.bnView.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.bottom;
			this.bnView.BackColor = System.Drawing.Color.Transparent;
			this.bnView.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
			this.bnView.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
			this.bnView.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
			this.bnView.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
			this.bnView.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.bnView.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.bnView.FadingSpeed = 35;
			this.bnView.FlatAppearance.BorderSize = 0;
			this.bnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bnView.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bnView.ForeColor = System.Drawing.Color.Navy;
			this.bnView.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.left;
			this.bnView.Image = ((System.Drawing.Image)(resources.GetObject("bnView.Image")));
			this.bnView.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.left;
			this.bnView.ImageOffset = 0;
			this.bnView.IsPressed = false;
			this.bnView.KeepPress = false;
			this.bnView.Location = new System.Drawing.Point(36, 258);
			this.bnView.MaxImageSize = new System.Drawing.Point(0, 0);
			this.bnView.MenuPos = new System.Drawing.Point(0, 0);
			this.bnView.Name = "bnView";
			this.bnView.Radius = 4;
			this.bnView.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.on;
			this.bnView.Size = new System.Drawing.Size(151, 26);
			this.bnView.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
			this.bnView.SplitDistance = 0;
			this.bnView.TabIndex = 77;
			this.bnView.Text = "Xem nội dung template";
			this.bnView.Title = "";
			this.bnView.UseVisualStyleBackColor = true;
			this.bnView.Click += new System.EventHandler(this.bnView_Click);
			// 
			// TemplateEditor
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(444, 307);
			this.Controls.Add(this.bnView);
			this.Controls.Add(this.pmtLabel2);
			this.Controls.Add(this.bnBrowse);
			this.Controls.Add(this.pmtLabel10);
			this.Controls.Add(this.txtDescr);
			this.Controls.Add(this.txtFile);
			this.Name = "TemplateEditor";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
			this.Load += new System.EventHandler(this.TempEditor_Load);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.txtFile, 0);
			this.Controls.SetChildIndex(this.txtDescr, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.pmtLabel10, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.bnBrowse, 0);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.bnView, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
