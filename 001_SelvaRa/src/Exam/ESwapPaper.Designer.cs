using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Rtf;
using System.Data.OleDb;

namespace SelvaRa.Exam
{
    partial class ESwapPaper
    {
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private PmtSoft.Windows.Forms.PmtTextBox txtNbr;
        private Button bnOK;
        private Button bnExit;
        private BindingSource bindData;

        private System.ComponentModel.IContainer components = null;
        private OleDbCommand sqlSelectCommand1;
        private OleDbCommand sqlInsertCommand1;
        private OleDbCommand sqlUpdateCommand1;
        private OleDbCommand sqlDeleteCommand1;
        private OleDbDataAdapter OleDbDataAdapter;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESwapPaper));
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtNbr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.bnOK = new System.Windows.Forms.Button();
            this.bnExit = new System.Windows.Forms.Button();
            this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
            this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
            this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-93, 171);
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(349, 20);
            this.shadow.Text = "Đổi Mã Đề Thi";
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
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(359, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 195);
            this.stInfo.Size = new System.Drawing.Size(359, 24);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 239;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(349, 20);
            this.lblTitle.Text = "Đổi Mã Đề Thi";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(109, 99);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(51, 13);
            this.pmtLabel1.TabIndex = 2;
            this.pmtLabel1.Text = "Mã đề thi";
            // 
            // txtNbr
            // 
            this.txtNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtNbr.ForeColor = System.Drawing.Color.Navy;
            this.txtNbr.Location = new System.Drawing.Point(166, 96);
            this.txtNbr.Name = "txtNbr";
            this.txtNbr.Size = new System.Drawing.Size(60, 20);
            this.txtNbr.TabIndex = 3;
            // 
            // bnOK
            // 
            this.bnOK.ForeColor = System.Drawing.Color.Navy;
            this.bnOK.Location = new System.Drawing.Point(166, 184);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 10;
            this.bnOK.Text = "Lưu";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit
            // 
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(247, 184);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(75, 23);
            this.bnExit.TabIndex = 11;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "Select * From SwapPaper";
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [SwapPaper] ([PaperID], [PaperNbr], [SubjectID], [Content], [LockedDat" +
                "e], [LockedBy], [LockedYN], [HeaderID], [FooterID], [TemplateID]) VALUES (?, ?, ?" +
                ", ?, ?, ?, ?, ?, ?, ?)";
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaperID", System.Data.OleDb.OleDbType.Guid, 0, "PaperID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaperNbr", System.Data.OleDb.OleDbType.VarChar, 0, "PaperNbr"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedDate", System.Data.OleDb.OleDbType.Date, 0, "LockedDate"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedBy", System.Data.OleDb.OleDbType.VarWChar, 0, "LockedBy"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedYN", System.Data.OleDb.OleDbType.Boolean, 0, "LockedYN"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HeaderID", System.Data.OleDb.OleDbType.Guid, 0, "HeaderID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FooterID", System.Data.OleDb.OleDbType.Guid, 0, "FooterID"));
            this.sqlInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TemplateID", System.Data.OleDb.OleDbType.Guid, 0, "TemplateID"));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaperID", System.Data.OleDb.OleDbType.Guid, 0, "PaperID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaperNbr", System.Data.OleDb.OleDbType.VarChar, 0, "PaperNbr"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SubjectID", System.Data.OleDb.OleDbType.Guid, 0, "SubjectID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Content", System.Data.OleDb.OleDbType.VarBinary, 0, "Content"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedDate", System.Data.OleDb.OleDbType.Date, 0, "LockedDate"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedBy", System.Data.OleDb.OleDbType.VarWChar, 0, "LockedBy"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LockedYN", System.Data.OleDb.OleDbType.Boolean, 0, "LockedYN"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HeaderID", System.Data.OleDb.OleDbType.Guid, 0, "HeaderID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FooterID", System.Data.OleDb.OleDbType.Guid, 0, "FooterID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("TemplateID", System.Data.OleDb.OleDbType.Guid, 0, "TemplateID"));
            this.sqlUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_PaperID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PaperID", System.Data.DataRowVersion.Original, null));
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [SwapPaper] WHERE ([PaperID] = Original_PaperID)";
            this.sqlDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_PaperID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PaperID", System.Data.DataRowVersion.Original, null));
            // 
            // OleDbDataAdapter
            // 
            this.OleDbDataAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.OleDbDataAdapter.InsertCommand = this.sqlInsertCommand1;
            this.OleDbDataAdapter.SelectCommand = this.sqlSelectCommand1;
            this.OleDbDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SwapPaper", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("PaperID", "PaperID"),
                        new System.Data.Common.DataColumnMapping("PaperNbr", "PaperNbr"),
                        new System.Data.Common.DataColumnMapping("SubjectID", "SubjectID"),
                        new System.Data.Common.DataColumnMapping("Content", "Content"),
                        new System.Data.Common.DataColumnMapping("LockedDate", "LockedDate"),
                        new System.Data.Common.DataColumnMapping("LockedBy", "LockedBy"),
                        new System.Data.Common.DataColumnMapping("LockedYN", "LockedYN"),
                        new System.Data.Common.DataColumnMapping("HeaderID", "HeaderID"),
                        new System.Data.Common.DataColumnMapping("FooterID", "FooterID"),
                        new System.Data.Common.DataColumnMapping("TemplateID", "TemplateID")})});
            this.OleDbDataAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // ESwapPaper
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(359, 219);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.txtNbr);
            this.Controls.Add(this.bnExit);
            this.Controls.Add(this.bnOK);
            this.Name = "ESwapPaper";
            this.ShowInTaskbar = true;
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ESwapPaper_FormClosed);
            this.Load += new System.EventHandler(this.ESwapPaper_Load);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.bnOK, 0);
            this.Controls.SetChildIndex(this.bnExit, 0);
            this.Controls.SetChildIndex(this.txtNbr, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
