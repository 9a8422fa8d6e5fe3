/*
 * Dialog that collects two decimal point values per question, one added for a correct answer and
 * one deducted for a wrong one, held in public NumericUpDown fields that the caller reads after
 * the dialog closes. OK goes through RunCmdDefault, which sets DialogResult to Yes, while Exit
 * just closes, so a caller using ShowDialog can tell the two apart.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Marker
{
	/// <summary>
	/// Summary description for AsignPoint.
	/// </summary>
	public class AsignPoint : FormBase
	{
		private OleDbCommand sqlSelectCommand1;
		private OleDbCommand sqlInsertCommand1;
		private OleDbCommand sqlUpdateCommand1;
		private OleDbCommand sqlDeleteCommand1;
		private OleDbDataAdapter OleDbDataAdapter;
		private BindingSource bindData;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel7;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel9;
		/// <summary>
		/// Sits beside the wrong-answer label. It steps by 0.5 (digits 5, scale 1), shows two
		/// decimals and runs from 0 to 999999999, so the deduction is entered as a positive number.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nPointMin;
		/// <summary>
		/// Sits beside the correct-answer label, with the same step, decimals and range as
		/// nPointMin.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nPointPlus;

		public AsignPoint()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region RunCmd functions
		private void AsignPoint_Load(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Setting DialogResult on a modal form closes it, and ShowDialog then returns Yes.
		/// </summary>
		protected override void RunCmdDefault()
		{
			this.DialogResult = DialogResult.Yes;
		}
		#endregion
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, System.EventArgs e)
		{
			// Closing without setting DialogResult makes ShowDialog return Cancel.
			Close();
		}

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

		#region Auto-generated code. DO NOT MODIFY!
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsignPoint));
			this.sqlSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.sqlDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.OleDbDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.bindData = new System.Windows.Forms.BindingSource(this.components);
			this.nPointMin = new System.Windows.Forms.NumericUpDown();
			this.pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
			this.pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
			this.nPointPlus = new System.Windows.Forms.NumericUpDown();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bindData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nPointMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nPointPlus)).BeginInit();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-13, 231);
			this.LineLabel.Size = new System.Drawing.Size(435, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(358, 20);
			this.shadow.Text = "Gán Điểm Từng Câu Hỏi";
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
			this.bnOK1.Location = new System.Drawing.Point(196, 254);
			this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(274, 253);
			this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(368, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 297);
			this.stInfo.Size = new System.Drawing.Size(368, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 248;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(358, 20);
			this.lblTitle.Text = "Gán Điểm Từng Câu Hỏi";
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
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = Original_SubjectID)";
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.OleDb.OleDbParameter[] {
            new System.Data.OleDb.OleDbParameter("Original_SubjectID", System.Data.OleDb.OleDbType.Guid, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SubjectID", System.Data.DataRowVersion.Original, null)});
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
			// nPointMin
			// 
			this.nPointMin.DecimalPlaces = 2;
			this.nPointMin.Font = new System.Drawing.Font("Tahoma", 8F);
			this.nPointMin.ForeColor = System.Drawing.Color.Navy;
			this.nPointMin.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.nPointMin.Location = new System.Drawing.Point(217, 132);
			this.nPointMin.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nPointMin.Name = "nPointMin";
			this.nPointMin.Size = new System.Drawing.Size(59, 20);
			this.nPointMin.TabIndex = 97;
			this.nPointMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// pmtLabel7
			// 
			this.pmtLabel7.AutoSize = true;
			this.pmtLabel7.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel7.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel7.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel7.Location = new System.Drawing.Point(80, 93);
			this.pmtLabel7.Name = "pmtLabel7";
			this.pmtLabel7.Size = new System.Drawing.Size(92, 13);
			this.pmtLabel7.TabIndex = 92;
			this.pmtLabel7.Text = "Điểm đúng (cộng)";
			// 
			// pmtLabel9
			// 
			this.pmtLabel9.AutoSize = true;
			this.pmtLabel9.Font = new System.Drawing.Font("Tahoma", 8F);
			this.pmtLabel9.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel9.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel9.Location = new System.Drawing.Point(80, 134);
			this.pmtLabel9.Name = "pmtLabel9";
			this.pmtLabel9.Size = new System.Drawing.Size(73, 13);
			this.pmtLabel9.TabIndex = 96;
			this.pmtLabel9.Text = "Điểm sai (trừ)";
			// 
			// nPointPlus
			// 
			this.nPointPlus.DecimalPlaces = 2;
			this.nPointPlus.Font = new System.Drawing.Font("Tahoma", 8F);
			this.nPointPlus.ForeColor = System.Drawing.Color.Navy;
			this.nPointPlus.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.nPointPlus.Location = new System.Drawing.Point(217, 91);
			this.nPointPlus.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nPointPlus.Name = "nPointPlus";
			this.nPointPlus.Size = new System.Drawing.Size(59, 20);
			this.nPointPlus.TabIndex = 93;
			this.nPointPlus.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// AsignPoint
			// 
			this.AllowSizing = false;
			this.ClientSize = new System.Drawing.Size(368, 297);
			this.Controls.Add(this.pmtLabel9);
			this.Controls.Add(this.pmtLabel7);
			this.Controls.Add(this.nPointPlus);
			this.Controls.Add(this.nPointMin);
			this.Name = "AsignPoint";
			this.ShowInTaskbar = true;
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
			this.Load += new System.EventHandler(this.AsignPoint_Load);
			this.Controls.SetChildIndex(this.nPointMin, 0);
			this.Controls.SetChildIndex(this.nPointPlus, 0);
			this.Controls.SetChildIndex(this.pmtLabel7, 0);
			this.Controls.SetChildIndex(this.pmtLabel9, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.panelHeader.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bindData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nPointMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nPointPlus)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
