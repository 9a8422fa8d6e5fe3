/*
 * A dialog that reads and writes the minimum and maximum candidate numbers for the current paper
 * in the ttlo table, using rows where thieu is false. On load, the stored range fills the two
 * number boxes. OK and the break-code button each call Save first, which validates the range and
 * replaces the stored row. Only if Save succeeds does OK close the form with DialogResult.Yes, or
 * the break-code button open the MissedCode form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
	/// <summary>
	/// Lets the user set the candidate number range of the current paper.
	/// </summary>
	public class CodeDefine : FormBase
	{
		private static readonly string[] SubjectColumns =
		{
			"SubjectID", "SubjectNbr", "Descr", "Prefix", "NoOfAnswersMin", "NoOfAnswersMax",
			"CrtdDate", "CrtdUser", "CrtdPC", "CrtdProg", "LUpdProg", "LUpdDate", "LUpdUser", "LUpdPC", "f_comucdo"
		};

		private OleDbCommand sqlSelectCommand1;
		private OleDbCommand sqlInsertCommand1;
		private OleDbCommand sqlUpdateCommand1;
		private OleDbCommand sqlDeleteCommand1;
		private OleDbDataAdapter OleDbDataAdapter;
		private BindingSource bindData;
		private NumericUpDown nCodeMax;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel7;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel9;
		private NumericUpDown nCodeMin;
		protected PmtSoft.Windows.Forms.PmtMenuButton bnBreakCode;
		private IContainer components = null;

		public CodeDefine()
		{
			InitializeComponent();
		}

		private void CodeDefine_Load(object sender, EventArgs e)
		{
			// Only the first matching row is read; if there is none, both boxes keep their
			// designer defaults.
			DataTable table = DbConnect.Select("Select * From ttlo Where mamon=? And thieu=false",
				new OleDbParameter[] { new OleDbParameter("mamon", "" + PublicVars.CurPaper) });
			if (table.Rows.Count == 0)
				return;

			// Each value is set in its own try, so a null or out-of-range column leaves only that
			// box unchanged instead of aborting the load.
			try
			{
				nCodeMin.Value = Convert.ToInt32(table.Rows[0]["sbdmin"]);
			}
			catch
			{
			}
			try
			{
				nCodeMax.Value = Convert.ToInt32(table.Rows[0]["sbdmax"]);
			}
			catch
			{
			}
		}

		private bool Save()
		{
			// Equal minimum and maximum values are accepted; only a maximum below the minimum is
			// rejected, and focus moves to the maximum box.
			if (nCodeMax.Value < nCodeMin.Value)
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Số báo danh lớn nhất phải lớn hơn!", PublicVars.msgTitle);
				nCodeMax.Focus();
				return false;
			}
			// A maximum of zero writes nothing, yet the caller still proceeds as if the range had
			// been saved.
			if (nCodeMax.Value <= 0)
				return true;

			// The delete runs before the insert so the new range replaces this paper's unflagged
			// rows instead of adding to them; the insert sets only mamon, sbdmin and sbdmax.
			DbConnect.ExecSql("Delete * From ttlo Where mamon=? And thieu=false",
				new OleDbParameter[] { new OleDbParameter("mamon", "" + PublicVars.CurPaper) });
			DbConnect.ExecSql("Insert Into ttlo(mamon,sbdmin,sbdmax) Values(?," + nCodeMin.Value.ToString() + "," + nCodeMax.Value.ToString() + ")",
				new OleDbParameter[] { new OleDbParameter("mamon", "" + PublicVars.CurPaper) });
			return true;
		}

		protected override void RunCmdDefault()
		{
			if (!Save())
				return;
			DialogResult = DialogResult.Yes;
			Close();
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			RunCmdDefault();
		}

		private void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves first, so an invalid range keeps MissedCode from opening.
		/// </summary>
		private void bnBreakCode_Click(object sender, EventArgs e)
		{
			if (!Save())
				return;
			MissedCode form = new MissedCode();
			ShowForm(form);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static Font CreateFieldFont()
		{
			return new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
		}

		private static OleDbParameter[] CreateSubjectParameters()
		{
			return new OleDbParameter[]
			{
				new OleDbParameter("SubjectID", OleDbType.Guid, 0, "SubjectID"),
				new OleDbParameter("SubjectNbr", OleDbType.VarChar, 0, "SubjectNbr"),
				new OleDbParameter("Descr", OleDbType.VarWChar, 0, "Descr"),
				new OleDbParameter("Prefix", OleDbType.VarChar, 0, "Prefix"),
				new OleDbParameter("NoOfAnswersMin", OleDbType.Integer, 0, "NoOfAnswersMin"),
				new OleDbParameter("NoOfAnswersMax", OleDbType.Integer, 0, "NoOfAnswersMax"),
				new OleDbParameter("CrtdDate", OleDbType.Date, 0, "CrtdDate"),
				new OleDbParameter("CrtdUser", OleDbType.VarChar, 0, "CrtdUser"),
				new OleDbParameter("CrtdPC", OleDbType.VarChar, 0, "CrtdPC"),
				new OleDbParameter("CrtdProg", OleDbType.VarChar, 0, "CrtdProg"),
				new OleDbParameter("LUpdProg", OleDbType.VarChar, 0, "LUpdProg"),
				new OleDbParameter("LUpdDate", OleDbType.Date, 0, "LUpdDate"),
				new OleDbParameter("LUpdUser", OleDbType.VarChar, 0, "LUpdUser"),
				new OleDbParameter("LUpdPC", OleDbType.VarChar, 0, "LUpdPC"),
				new OleDbParameter("f_comucdo", OleDbType.Boolean, 0, "f_comucdo")
			};
		}

		/// <summary>
		/// Binds to the SubjectID as originally loaded (DataRowVersion.Original), so update and
		/// delete match the row as it was before any edits.
		/// </summary>
		private static OleDbParameter CreateOriginalIdParameter()
		{
			return new OleDbParameter("Original_SubjectID", OleDbType.Guid, 0, ParameterDirection.Input, false,
				0, 0, "SubjectID", DataRowVersion.Original, null);
		}

		/// <summary>
		/// Shared styling for both range boxes; Maximum caps input at 999999999 while the default
		/// minimum of 0 stays.
		/// </summary>
		private static void SetupNumberBox(NumericUpDown box, string name, Point location, int tabIndex)
		{
			box.Font = CreateFieldFont();
			box.ForeColor = Color.Navy;
			box.Location = location;
			box.Maximum = 999999999;
			box.Name = name;
			box.Size = new Size(95, 22);
			box.TabIndex = tabIndex;
			box.TextAlign = HorizontalAlignment.Right;
		}

		private static void SetupLabel(PmtSoft.Windows.Forms.PmtLabel label, string name, Point location, Size size, int tabIndex, string text)
		{
			label.AutoSize = true;
			label.Font = CreateFieldFont();
			label.FontShadow = Color.Transparent;
			label.ForeColor = Color.Navy;
			label.Location = location;
			label.Name = name;
			label.Size = size;
			label.TabIndex = tabIndex;
			label.Text = text;
		}

		/// <summary>
		/// Each SetChildIndex(..., 0) call moves that control to the front, so the last one,
		/// bnBreakCode, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CodeDefine));
			sqlSelectCommand1 = new OleDbCommand();
			sqlInsertCommand1 = new OleDbCommand();
			sqlUpdateCommand1 = new OleDbCommand();
			sqlDeleteCommand1 = new OleDbCommand();
			OleDbDataAdapter = new OleDbDataAdapter();
			bindData = new BindingSource(components);
			nCodeMax = new NumericUpDown();
			pmtLabel7 = new PmtSoft.Windows.Forms.PmtLabel();
			pmtLabel9 = new PmtSoft.Windows.Forms.PmtLabel();
			nCodeMin = new NumericUpDown();
			bnBreakCode = new PmtSoft.Windows.Forms.PmtMenuButton();
			panelHeader.SuspendLayout();
			((ISupportInitialize)statusBarPanel1).BeginInit();
			((ISupportInitialize)statusBarPanel2).BeginInit();
			lblTitle.SuspendLayout();
			((ISupportInitialize)bindData).BeginInit();
			((ISupportInitialize)nCodeMax).BeginInit();
			((ISupportInitialize)nCodeMin).BeginInit();
			SuspendLayout();

			// LineLabel
			LineLabel.Location = new Point(-13, 271);
			LineLabel.Size = new Size(435, 2);

			// shadow
			shadow.ForeColor = Color.Blue;
			shadow.Size = new Size(358, 20);
			shadow.Text = "Tùy Chọn Sửa Sửa Số Báo Danh";

			// images
			images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
			for (int i = 0; i <= 32; i++)
			{
				images.Images.SetKeyName(i, "");
			}

			// bnOK1
			bnOK1.FlatAppearance.BorderSize = 0;
			bnOK1.Location = new Point(196, 294);
			bnOK1.Click += new EventHandler(bnOK_Click);

			// bnExit1
			bnExit1.FlatAppearance.BorderSize = 0;
			bnExit1.Location = new Point(274, 293);
			bnExit1.Click += new EventHandler(bnExit_Click);

			// panelHeader, stInfo, statusBarPanel2, lblTitle
			panelHeader.Size = new Size(368, 20);
			stInfo.Location = new Point(0, 337);
			stInfo.Size = new Size(368, 0);
			statusBarPanel2.Width = 248;
			lblTitle.Size = new Size(358, 20);
			lblTitle.Text = "Tùy Chọn Sửa Sửa Số Báo Danh";

			// data commands
			sqlSelectCommand1.CommandText = "Select * From Subject";
			sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
			sqlInsertCommand1.Parameters.AddRange(CreateSubjectParameters());
			sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
			List<OleDbParameter> updateParameters = new List<OleDbParameter>(CreateSubjectParameters());
			updateParameters.Add(CreateOriginalIdParameter());
			sqlUpdateCommand1.Parameters.AddRange(updateParameters.ToArray());
			sqlDeleteCommand1.CommandText = "DELETE FROM [Subject] WHERE ([SubjectID] = Original_SubjectID)";
			sqlDeleteCommand1.Parameters.AddRange(new OleDbParameter[] { CreateOriginalIdParameter() });

			// OleDbDataAdapter
			OleDbDataAdapter.DeleteCommand = sqlDeleteCommand1;
			OleDbDataAdapter.InsertCommand = sqlInsertCommand1;
			OleDbDataAdapter.SelectCommand = sqlSelectCommand1;
			DataColumnMapping[] columnMappings = new DataColumnMapping[SubjectColumns.Length];
			for (int i = 0; i < SubjectColumns.Length; i++)
			{
				columnMappings[i] = new DataColumnMapping(SubjectColumns[i], SubjectColumns[i]);
			}
			OleDbDataAdapter.TableMappings.AddRange(new DataTableMapping[] { new DataTableMapping("Table", "Subject", columnMappings) });
			OleDbDataAdapter.UpdateCommand = sqlUpdateCommand1;

			// number boxes and labels
			SetupNumberBox(nCodeMax, "nCodeMax", new Point(202, 126), 97);
			SetupLabel(pmtLabel7, "pmtLabel7", new Point(24, 87), new Size(130, 14), 92, "Số báo danh nhỏ nhất");
			SetupLabel(pmtLabel9, "pmtLabel9", new Point(24, 128), new Size(125, 14), 96, "Số báo danh lớn nhất");
			SetupNumberBox(nCodeMin, "nCodeMin", new Point(202, 85), 93);

			// bnBreakCode
			bnBreakCode.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.ToRight;
			bnBreakCode.BackColor = Color.Transparent;
			bnBreakCode.ColorBase = Color.FromArgb(186, 209, 240);
			bnBreakCode.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			bnBreakCode.ColorOn = Color.FromArgb(255, 214, 78);
			bnBreakCode.ColorOnStroke = Color.FromArgb(196, 177, 118);
			bnBreakCode.ColorPress = Color.FromArgb(255, 128, 0);
			bnBreakCode.ColorPressStroke = Color.FromArgb(128, 64, 0);
			bnBreakCode.FadingSpeed = 35;
			bnBreakCode.FlatAppearance.BorderSize = 0;
			bnBreakCode.FlatStyle = FlatStyle.Flat;
			bnBreakCode.Font = CreateFieldFont();
			bnBreakCode.ForeColor = Color.Navy;
			bnBreakCode.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			bnBreakCode.ImageIndex = 12;
			bnBreakCode.ImageList = images;
			bnBreakCode.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.None;
			bnBreakCode.ImageOffset = 0;
			bnBreakCode.IsPressed = false;
			bnBreakCode.KeepPress = false;
			bnBreakCode.Location = new Point(27, 199);
			bnBreakCode.MaxImageSize = new Point(0, 0);
			bnBreakCode.MenuPos = new Point(0, 0);
			bnBreakCode.Name = "bnBreakCode";
			bnBreakCode.Radius = 4;
			bnBreakCode.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			bnBreakCode.Size = new Size(247, 26);
			bnBreakCode.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			bnBreakCode.SplitDistance = 0;
			bnBreakCode.TabIndex = 99;
			bnBreakCode.Text = "Cập nhật số báo danh không liên tục";
			bnBreakCode.Title = "";
			bnBreakCode.UseVisualStyleBackColor = true;
			bnBreakCode.Click += new EventHandler(bnBreakCode_Click);

			// CodeDefine
			AllowSizing = false;
			ClientSize = new Size(368, 337);
			Controls.Add(bnBreakCode);
			Controls.Add(pmtLabel9);
			Controls.Add(pmtLabel7);
			Controls.Add(nCodeMin);
			Controls.Add(nCodeMax);
			Name = "CodeDefine";
			ShowInTaskbar = true;
			Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (McMIX)";
			Load += new EventHandler(CodeDefine_Load);
			Controls.SetChildIndex(nCodeMax, 0);
			Controls.SetChildIndex(nCodeMin, 0);
			Controls.SetChildIndex(pmtLabel7, 0);
			Controls.SetChildIndex(pmtLabel9, 0);
			Controls.SetChildIndex(bnOK1, 0);
			Controls.SetChildIndex(bnExit1, 0);
			Controls.SetChildIndex(LineLabel, 0);
			Controls.SetChildIndex(panelHeader, 0);
			Controls.SetChildIndex(stInfo, 0);
			Controls.SetChildIndex(bnBreakCode, 0);
			panelHeader.ResumeLayout(false);
			((ISupportInitialize)statusBarPanel1).EndInit();
			((ISupportInitialize)statusBarPanel2).EndInit();
			lblTitle.ResumeLayout(false);
			((ISupportInitialize)bindData).EndInit();
			((ISupportInitialize)nCodeMax).EndInit();
			((ISupportInitialize)nCodeMin).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
