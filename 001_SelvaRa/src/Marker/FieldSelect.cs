/*
 * Dialog in which the user picks two columns of a caller-supplied DataTable: the one holding the
 * registration number (Sbd) and the one holding the score (Diem). The caller must assign table
 * before showing the form, because only the Load handler reads it. OK keeps the dialog open until
 * both choices are non-blank and then returns DialogResult.Yes; the Sbd and Diem properties return
 * the chosen column names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Marker
{
	/// <summary>
	/// Summary description for FieldSelect.
	/// </summary>
	public class FieldSelect : FormBase
	{
		#region Designer
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
		private ComboBox cboSbd;
		private ComboBox cboDiem;
		/// <summary>
		/// If this is left null, both combo boxes stay empty and keep their default editable style,
		/// so the user can type any text.
		/// </summary>
		public DataTable table = null;
		#endregion
		//
		// Declare Variable
		// ============================================================
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public FieldSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void bnOK1_Click(object sender, EventArgs e)
		{
			// Because of Trim, a whitespace-only entry counts as empty; focus moves to that box
			// and the dialog stays open.
			if (cboSbd.Text.Trim() == "") 
			{
				MsgBox.Show("Chưa chọn field cho số báo danh!");
				cboSbd.Focus();
				return;
			}

			if (cboDiem.Text.Trim() == "") 
			{
				MsgBox.Show("Chưa chọn field cho điểm!");
				cboDiem.Focus();
				return;
			}

			this.DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// Returns Text untrimmed; after a Yes result it is known to be non-blank.
		/// </summary>
		public string Sbd
		{
			get { return cboSbd.Text; }
		}

		public string Diem
		{
			get { return cboDiem.Text; }
		}

		private void bnExit1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void MarkOption_Load(object sender, System.EventArgs e)
		{
			if ( table != null )
			{
				cboSbd.Items.Clear();
				cboDiem.Items.Clear();

				// Both boxes get the same full column list in table order, so either one may name
				// any column, including the same one.
				foreach (DataColumn c in table.Columns) 
				{
					// Gan cot so bao danh
					cboSbd.Items.Add(c.ColumnName);
					// Gan diem
					cboDiem.Items.Add(c.ColumnName);
				}

				// This is set after filling, so only listed names can be chosen. With no selection
				// Text is empty, which the OK check catches.
				cboSbd.DropDownStyle = ComboBoxStyle.DropDownList;
				cboDiem.DropDownStyle = ComboBoxStyle.DropDownList;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldSelect));
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.cboSbd = new System.Windows.Forms.ComboBox();
			this.cboDiem = new System.Windows.Forms.ComboBox();
			this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new System.Drawing.Point(-1, 200);
			this.LineLabel.Size = new System.Drawing.Size(437, 2);
			// 
			// shadow
			// 
			this.shadow.ForeColor = System.Drawing.Color.Blue;
			this.shadow.Size = new System.Drawing.Size(370, 20);
			this.shadow.Text = "Chọn Field Nhận Kết Quả";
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
			this.bnOK1.Location = new System.Drawing.Point(224, 223);
			this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new System.Drawing.Point(287, 223);
			this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new System.Drawing.Size(380, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new System.Drawing.Point(0, 261);
			this.stInfo.Size = new System.Drawing.Size(380, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 260;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(370, 20);
			this.lblTitle.Text = "Chọn Field Nhận Kết Quả";
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel1.Location = new System.Drawing.Point(41, 52);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new System.Drawing.Size(108, 13);
			this.pmtLabel1.TabIndex = 74;
			this.pmtLabel1.Text = "Field số báo danh";
			// 
			// cboSbd
			// 
			this.cboSbd.FormattingEnabled = true;
			this.cboSbd.Location = new System.Drawing.Point(104, 81);
			this.cboSbd.Name = "cboSbd";
			this.cboSbd.Size = new System.Drawing.Size(240, 21);
			this.cboSbd.TabIndex = 75;
			// 
			// cboDiem
			// 
			this.cboDiem.FormattingEnabled = true;
			this.cboDiem.Location = new System.Drawing.Point(104, 145);
			this.cboDiem.Name = "cboDiem";
			this.cboDiem.Size = new System.Drawing.Size(240, 21);
			this.cboDiem.TabIndex = 77;
			// 
			// pmtLabel2
			// 
			this.pmtLabel2.AutoSize = true;
			this.pmtLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
			this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
			this.pmtLabel2.Location = new System.Drawing.Point(41, 116);
			this.pmtLabel2.Name = "pmtLabel2";
			this.pmtLabel2.Size = new System.Drawing.Size(65, 13);
			this.pmtLabel2.TabIndex = 76;
			this.pmtLabel2.Text = "Field điểm";
			// 
			// FieldSelect
			// 
			this.ClientSize = new System.Drawing.Size(380, 261);
			this.Controls.Add(this.cboDiem);
			this.Controls.Add(this.pmtLabel2);
			this.Controls.Add(this.cboSbd);
			this.Controls.Add(this.pmtLabel1);
			this.Name = "FieldSelect";
			this.Text = "DorbeLia v1.20 - Chương Trình Quản Lý Thi Trắc Nghiệm";
			this.Load += new System.EventHandler(this.MarkOption_Load);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.Controls.SetChildIndex(this.pmtLabel1, 0);
			this.Controls.SetChildIndex(this.cboSbd, 0);
			this.Controls.SetChildIndex(this.pmtLabel2, 0);
			this.Controls.SetChildIndex(this.cboDiem, 0);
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
