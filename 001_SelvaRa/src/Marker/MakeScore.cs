/*
 * Lists the scanned answer sheets of the current paper in a grid, runs marking, and sends results
 * to reports, Excel files or an external FoxPro table. On load it reads options and swap settings
 * through DbTools, then LoadData fills the grid from vBaithi, builds the batch filter and derives
 * a status for each row. Buttons that need scores turn on only when at least one row has a nonzero
 * diem, and row buttons follow the grid selection. Editing a row or re-marking re-derives status
 * or reloads the table so the grid matches the database. Context comes from PublicVars (current
 * paper, exam, folders) and from DbTools option fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using SelvaRa.Scanner;
using PerpetuumSoft.Reporting.Export.Excel;
using System.ComponentModel;
using SelvaRa.Exam;

namespace SelvaRa.Marker
{
	public class MakeScore : FormBase
	{
		private SplitContainer split1;
		private SplitContainer split2;
		private PmtSoft.Windows.Forms.PmtDataGridView grid;
		private Label lblSubject;
		private Label lblExam;
		private Label label2;
		private Label label1;
		private PmtSoft.Windows.Forms.PmtMenuButton bnSubInfo;
		private System.Windows.Forms.ContextMenuStrip popupSubject;
		private ToolStripMenuItem mnuDefine;
		private ToolStripMenuItem mnuStd;
		private ToolStripMenuItem mnuSwap;
		private ContextMenuStrip popupMain;
		private PmtSoft.Windows.Forms.PmtMenuButton bnEdit;
		private ToolStripMenuItem mnuViewImage;
		private PmtSoft.Windows.Forms.PmtMenuButton bnPrint;
		private PmtSoft.Windows.Forms.PmtMenuButton bnChart;
		private PmtSoft.Windows.Forms.PmtMenuButton bnExit;
		private PmtSoft.Windows.Forms.PmtMenuButton bnViewImage;
		private IContainer components;
		private ToolStripMenuItem mnuTaskEdit;
		private ToolStripSeparator toolStripSeparator1;
		private PmtSoft.Windows.Forms.PmtMenuButton bnDoMark;
		private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
		private PmtSoft.Windows.Forms.PmtComboBox cboLo;
		private PmtSoft.Windows.Forms.PmtLabel lblLo;
		private PmtSoft.Windows.Forms.PmtLabel lblSumTask;
		private PmtSoft.Windows.Forms.PmtMenuButton bnCopyTo;
		private PmtSoft.Windows.Forms.PmtMenuButton bnExport;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem bnPrintOne;
		private DataGridViewTextBoxColumn mautin;
		private DataGridViewTextBoxColumn TT;
		private DataGridViewTextBoxColumn cLocham;
		private DataGridViewTextBoxColumn tenfile;
		private DataGridViewTextBoxColumn sldbl;
		private DataGridViewTextBoxColumn SBD;
		private DataGridViewTextBoxColumn made;
		private DataGridViewTextBoxColumn traloi;
		private ToolStripMenuItem bnBaocao;
		private ToolStripMenuItem bnDetail;

		/// <summary>
		/// Created up front so MakeScore_FormClosed can always call Close; bnViewImage_Click
		/// replaces it with a new viewer on each use, so only the last one opened closes with this
		/// form.
		/// </summary>
		protected ViewForm viewForm = new ViewForm();

		public MakeScore()
		{
			InitializeComponent();
		}

		private void MakeScore_Resize(object sender, EventArgs e)
		{
			bnExit.Left = split2.Panel2.Width - bnExit.Width;									
		}

		/// <summary>
		/// Re-queries the whole paper, derives row status, then rebinds the grid; returns true once
		/// done.
		/// </summary>
		private bool LoadData()
		{	
			Program.StartWait(this);
			grid.AutoGenerateColumns =false;
			// Without PubVars.IsValid or PubVars.UseSD the query gets "top 20", so at most 20
			// sheets load. The constant trangthai column of one space is a placeholder that
			// UpdateBaithi overwrites.
			DataTable dt = DbConnect.Select("Select "+(PubVars.IsValid || PubVars.UseSD ? "" : " top 20 ") + "*,' ' as trangthai From vBaithi Where mamon=? And xoa <> -1 Order By mautin", new OleDbParameter("mamon", PublicVars.CurPaper));
			// Runs while grid.DataSource is still null on first load, so the combo's
			// SelectedIndexChanged fired by binding returns early instead of filtering an empty
			// grid.
			BindLot();
			UpdateBaithi(ref dt);			
			grid.DataSource = dt;			
			// Score-based actions need at least one row with diem not 0, that is, after marking
			// has produced scores.
			bnChart.Enabled = (dt.Select("diem<>0").Length != 0);
			bnExport.Enabled = bnChart.Enabled;
			bnCopyTo.Enabled = bnChart.Enabled;
			bnPrint.Enabled = bnChart.Enabled;
			Program.StopWait();
			return true;
		}
			
		private void MakeScore_Load(object sender, EventArgs e)
		{	
			string v = Config.RandString();
			if (!PubVars.IsValid && !PubVars.UseSD)
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Phần mềm chưa đăng ký, chỉ chấm được 20 bài thi.", PublicVars.msgTitle);
			}
			// Freezes the designer size as the smallest size the window can take.
			MinimumSize = Size;
			MakeScore_Resize(null, null);
			DbTools.LoadOption();
			// Compares the SkipSwap field's text with "True", so a boolean column reading true
			// turns SkipSwapCheck on; EnableWithSwap below later sets mnuSwap from this flag.
			DbTools.SkipSwapCheck = DbConnect.Select("Select SkipSwap From Subject Where SubjectID="+PublicVars.CurPaperID).Rows[0][0].ToString()=="True";
			mnuSwap.Enabled = DbTools.MarkWithStd;
			if (!LoadData())
			{
				Close();
				return;
			}
			lblExam.Text = PublicVars.CurExamDescr;
			lblSubject.Text = PublicVars.CurPaperDescr;
			DbTools.SynSwapCode(true);
			DbTools.SynStandard(true);
			DbTools.SynSwap(true);
			EnableWithSwap();

			// RoundMode picks the score format: 4 gives two decimals, 1 gives whole numbers,
			// anything else one decimal; e.g. 7.34 shows as 7.34, 7 or 7.3.
			if (DbTools.RoundMode == 4) sldbl.DefaultCellStyle.Format = "N2";
			else if (DbTools.RoundMode == 1) sldbl.DefaultCellStyle.Format = "N0";
			else sldbl.DefaultCellStyle.Format = "N1";
		}	

		/// <summary>
		/// Fills the batch combo from distinct locham values; with zero or one batch there is
		/// nothing to filter, so the combo and its label are hidden.
		/// </summary>
		private void BindLot()
		{
			DataTable dt = DbConnect.Select("Select distinct locham as id, locham From baithi Where mamon=? Order By locham", new OleDbParameter("mamon", PublicVars.CurPaper));			
			if (dt.Rows.Count <= 1)
			{
				lblLo.Visible = false;
				cboLo.Visible = false;
				return;
			}
			else
			{
				// The row inserted at index 0 stands for no filter, which the combo handler
				// recognises by SelectedIndex 0 rather than by its id.
				DataRow dr = dt.NewRow();
				dr.ItemArray = new object[] { "\\", "Tất cả" };
				dt.Rows.InsertAt(dr,0);
				try
				{
					// Only the displayed locham text of the empty-batch row is relabelled; its id
					// stays empty so filtering still matches rows with an empty locham. Select
					// returns an empty array when no such row exists, and the catch absorbs the
					// index error.
					dt.Select("locham=''")[0]["locham"] = "Gốc";
				}
				catch { }
				cboLo.DataSource = dt;
				cboLo.DisplayMember = "locham";
				cboLo.ValueMember = "id";
			}
		}

		/// <summary>
		/// Counts marks in traloi that are not the letters A to E. When DbTools.From1 is positive,
		/// two slices are taken at 1-based positions From1 (No1 chars) and From2 (No2 chars).
		/// </summary>
		private int CountError(string traloi, string sym)
		{
			string tlcach1="";
			string tlcach2="";
			if(DbTools.From1>0)
			{
				tlcach1 = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
				tlcach2 = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
			}
			tlcach1 = tlcach1.ToString().Replace("A","").Replace("B","").Replace("C","").Replace("D","").Replace("E","");
			tlcach2 = tlcach2.ToString().Replace("A","").Replace("B","").Replace("C","").Replace("D","").Replace("E","");
			traloi = traloi.ToString().Replace("A","").Replace("B","").Replace("C","").Replace("D","").Replace("E","");
			if (sym != "")
			{
				// Counts characters other than sym in the whole answer, minus the larger such
				// count found in either slice.
				return traloi.Replace(sym, "").Length - Math.Max(tlcach1.Replace(sym, "").Length, tlcach2.Replace(sym, "").Length);
			}
			// Without sym, counts whatever is left after dropping '*' and '-': "A?B*" becomes
			// "?*", then "?", giving 1.
			return traloi.Replace("*","").Replace("-","").Length;
		}

		/// <summary>
		/// xoa "1" sets status "T"; otherwise a traloi differing from traloi0 sets "S". Nothing
		/// resets a status already set, so a row otherwise keeps its current value.
		/// </summary>
		private void UpdateBaithi(ref DataRow dr)
		{
			if (dr["xoa"].ToString() == "1") 
				dr["trangthai"] = "T";
			else
				if (dr["traloi0"].ToString() != dr["traloi"].ToString())
					dr["trangthai"] = "S";			
			// loibl is "X" only when DbTools.CheckOption returns 3 for the answer string, and is
			// cleared otherwise.
			if (DbTools.CheckOption(dr["traloi"]) == 3)
				dr["loibl"] = "X";
			else
				dr["loibl"] = "";
		}

		private void UpdateBaithi(ref DataTable tb)
		{			
			for (int i = 0; i < tb.Rows.Count; i++)
			{
				DataRow dr = tb.Rows[i];
				UpdateBaithi(ref dr);
			}
		}

		/// <summary>
		/// Attached to both the form and the grid KeyDown; each target handler checks its own
		/// button's Enabled state, so disabled actions ignore the keys.
		/// </summary>
		private void MakeScore_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				case Keys.F6: bnViewImage_Click(null, null); break;
				case Keys.F2: bnEdit_Click(null, null); break;
				case Keys.F9: bnPrintOne_Click(null, null); break;
			}
		}

		private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks on headers give index -1 and are ignored; the editor works on
			// grid.CurrentRow, not on e's row.
			if (e.ColumnIndex > -1 && e.RowIndex > -1)
			{
				EditorForm f = new EditorForm();
				f.CurRow = grid.CurrentRow;
				if (f.ShowDialog(this) == DialogResult.Yes)
				{
					DataTable tb = (DataTable)grid.DataSource;
					UpdateBaithi(ref tb);
				}
			}
		}

		protected void bnViewImage_Click(object sender, EventArgs e)
		{
			if (!bnViewImage.Enabled) return;
			DataTable tb = (DataTable)grid.DataSource;
			if (grid.CurrentCell != null)
			{
				DataTable tbSubject = DbConnect.Select("Select * From Subject Where SubjectNbr=?", new OleDbParameter("SubjectNbr", PublicVars.CurPaper));
				int i = grid.CurrentCell.RowIndex;
				try
				{
					string DirPath = PublicVars.ExamDir + "\\" + PublicVars.CurPaper;
					// Columns are read by position: 3 is tenfile and 2 is cLocham, so reordering
					// grid columns changes which values build the path.
					string name = grid[3, i].Value.ToString();
					try
					{
						name = grid[2, i].Value.ToString() + "\\" + name;
					}
					catch { }
					// Collapses doubled backslashes from the join, e.g. L1\\a.tif becomes
					// L1\a.tif.
					name = name.Replace("\\\\", "\\");
					int sotrang = 0;
					try
					{
						// A missing or non-numeric sotrang leaves 0, meaning a single image file.
						sotrang = Convert.ToInt16(((DataRowView)grid.Rows[i].DataBoundItem).Row["sotrang"]);
					}
					catch { }
					string fn;
					string[] tif = new string[sotrang + 1];
					if (sotrang > 0)
					{

						// Lists every file in that folder with the same extension, sorted by name,
						// taking each sheet as sotrang+1 consecutive files in grid row order; with
						// sotrang 1, row 3 uses files 6 and 7.
						string[] arrFiles = Directory.GetFiles((new FileInfo(DirPath + "\\" + name)).Directory.FullName, "*." + name.Substring(name.LastIndexOf(".") + 1));
						Array.Sort(arrFiles);
						int prev = i * (sotrang + 1);
						fn = arrFiles[prev];
						for (int k = 0; k <= sotrang; k++)
							tif[k] = arrFiles[k + prev];
					}
					else
					{
						fn = DirPath + "\\" + name.Trim();
						tif[0] = fn;
					}
					// If the first image is missing the viewer is not opened and no message is
					// shown.
					if (!File.Exists(fn)) return;
					string templ = PublicVars.CurDir + "\\Data\\Templates\\" + tbSubject.Rows[0]["filemau"].ToString();
					try
					{
						viewForm = new ViewForm();								
						viewForm.ListFiles = tif;
						viewForm.ShowInTaskbar = true;
						viewForm.Template = templ;
						viewForm.Designer.WholePageEvent(null, null);
						viewForm.Show();
					}
					catch (Exception Ex)
					{
						PmtSoft.Windows.Forms.MsgBox.Show(Ex.Message);
					}
				}
				catch
				{
					PmtSoft.Windows.Forms.MsgBox.Show("Không có tên file trong dữ liệu bài thi.", PublicVars.msgTitle);
				}
			}
		}

		private void bnEdit_Click(object sender, EventArgs e)
		{
			if (!bnEdit.Enabled || grid.CurrentCell == null) return;
			// Reuses the double-click path for the current cell; Refresh repaints any status the
			// edit changed.
			grid_CellDoubleClick(null, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex));			
			grid.Refresh();
		}

		private void MakeScore_FormClosed(object sender, FormClosedEventArgs e)
		{
			viewForm.Close();
		}

		private void bnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void bnSubInfo_Click(object sender, EventArgs e)
		{			 
			// Places the menu from form, split and button offsets plus the menu's own height, so
			// it opens near the button.
			popupSubject.Show(this.Left + bnSubInfo.Left + split2.Left, this.Top + bnSubInfo.Top + popupSubject.Height + bnSubInfo.Height/2);
		}

		private void EnableWithSwap()
		{
			mnuSwap.Enabled = !DbTools.SkipSwapCheck;
			made.Visible = !DbTools.SkipSwapCheck;
		}

		private void mnuSubEdit_Click(object sender, EventArgs e)
		{
			ScoreSubOption f = new ScoreSubOption();
			if (ShowForm(f) == DialogResult.Yes)
			{
				// MarkWithStd is true unless rad2 is checked; options are reloaded and the score
				// format reapplied as on load.
				DbTools.MarkWithStd = !f.rad2.Checked;
				mnuSwap.Enabled = DbTools.MarkWithStd;
				DbTools.LoadOption();
				if (DbTools.RoundMode == 4) sldbl.DefaultCellStyle.Format = "N2";
				else if (DbTools.RoundMode == 1) sldbl.DefaultCellStyle.Format = "N0";
				else sldbl.DefaultCellStyle.Format = "N1";
			}
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			// Row actions need exactly one selected row; printing one result also needs scores to
			// exist.
			bnEdit.Enabled = (grid.SelectedRows.Count == 1);
			mnuTaskEdit.Enabled = bnEdit.Enabled;
			bnViewImage.Enabled = bnEdit.Enabled;
			mnuViewImage.Enabled = bnViewImage.Enabled;
			bnPrintOne.Enabled = bnEdit.Enabled && bnChart.Enabled;
		}

		private void cboLo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (grid.DataSource == null)
				return;
			if (cboLo.SelectedIndex <= 0)
			{
				grid.UnFilter();
				return;
			}		
			grid.Filter("locham='" + cboLo.SelectedValue.ToString() + "'");
		}

		private void mnuStd_Click(object sender, EventArgs e)
		{
			DAnswers f = new DAnswers();
			ShowForm(f);
		}

		private void mnuSwap_Click(object sender, EventArgs e)
		{
			SwapDetail f = new SwapDetail();
			ShowForm(f);
		}

		/// <summary>
		/// Marking skips (skip true) when the option dialog is not confirmed with Yes or
		/// FitToPaperNbr is set. diem0 is counted before marking so the message can tell a first
		/// run from a re-run.
		/// </summary>
		private void bnDoMark_Click(object sender, EventArgs e)
		{
			MarkOption f =new MarkOption();
			bool skip = ShowForm(f) != DialogResult.Yes || f.FitToPaperNbr;
			DataTable dtb = (DataTable)grid.DataSource;
			int diem0 = dtb.Select("diem<>0").Length;
			Program.StartWait(this);
			// n is treated as the number of sheets whose score changed; the grid reloads only when
			// it is positive.
			int n = DbTools.DoMark(PublicVars.CurPaper, skip);
			if (n > 0)
			{				
				LoadData();
			}
			string msg = "Đã chấm " + grid.RowCount.ToString() + " bài.";
			// With 40 rows, 5 changed and earlier scores present, the message adds that 5 changed.
			if (grid.RowCount != n && diem0 > 0) msg += " Trong đó " + n.ToString() + " bài thay đổi điểm";
			PmtSoft.Windows.Forms.MsgBox.Show(msg, PublicVars.msgTitle);
		}

		private void bnChart_Click(object sender, EventArgs e)
		{
			FormChart f = new FormChart();
			ShowForm(f);
		}

		private void bnPrint_Click(object sender, EventArgs e)
		{
			ResultPrinter.PrintResult(PublicVars.CurPaper);
		}

		private void grid_Paint(object sender, PaintEventArgs e)
		{
			// RowCount reflects the current batch filter, so the total shown is the visible count.
			lblSumTask.Text = grid.RowCount.ToString();
		}

		private void cboLo_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			if (grid.DataSource == null)
				return;
			if (cboLo.SelectedIndex <= 0)
			{
				grid.UnFilter();
				return;
			}			
			// The quoted id picks one batch; the empty-id row from BindLot matches sheets with an
			// empty locham.
			grid.Filter("locham='" + cboLo.SelectedValue.ToString() + "'");
		}

		private void bnExport_Click(object sender, EventArgs e)
		{
			// Unlike LoadData this query has no row limit. The file goes to ExamDir as
			// CurExam_CurPaper_KQ.xls.
			DataTable dt = DbConnect.Select("Select mamon,locham, mautin,sbd,made,diem From vBaithi Where mamon=? Order by mamon,locham,sbd,mautin", new OleDbParameter("mamon", PublicVars.CurPaper));
			if (dt.Rows.Count > 0)
			{
				string filename = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_KQ.xls";
				ToExcel.Run(dt, filename);
				PmtSoft.Windows.Forms.MsgBox.Show("Đã xuất kết quả ra file:\n" + filename, PublicVars.msgTitle);
			}
			else
			{
				PmtSoft.Windows.Forms.MsgBox.Show("Chưa có bài thi.", PublicVars.msgTitle);
			}
		}

		private void bnCopyTo_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Foxpro File(*.dbf)|*.dbf";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				string pathname = (new FileInfo(dlg.FileName)).Directory.FullName;
				string filename = (new FileInfo(dlg.FileName)).Name;
				// The table name is the file name up to its first dot, and the folder is the
				// FoxPro data source.
				filename = filename.Substring(0, filename.IndexOf("."));
				oleDbConnection = new OleDbConnection("Provider=vfpoledb.1;Data Source=" + 
							pathname + ";Collating Sequence=general;");
				DataTable dt;
				try
				{
					// "Where .F." returns only the structure, letting FieldSelect list fields; any
					// failure here is reported as a missing FoxPro driver.
					dt = DbConnect.Select("Select * From " + filename + " Where .F.", oleDbConnection);
				}
				catch 
				{
					PmtSoft.Windows.Forms.MsgBox.Show("Chưa cài driver của FoxPro. Chạy file <DorbeLia>\\vfpoledb.exe", PublicVars.msgTitle);
					Program.StopWait();
					return;
				}
				bool sbd_string = false;
				//Chon field
				FieldSelect f = new FieldSelect();
				f.table = dt;
				DialogResult r= ShowForm(f);
				if (r == DialogResult.Yes)
				{
					Program.StartWait(this);
					// If the chosen id field is text, each diem is sent as a string so the
					// parameter matches the column type.
					sbd_string = dt.Columns[f.Sbd].DataType == typeof(string);
					dt = DbConnect.Select("Select sbd,diem From vBaithi Where mamon=?", new OleDbParameter("mamon", PublicVars.CurPaper));
					int uhm = 0;
					foreach (DataRow dr in dt.Rows)
					{
						object diem = dr["diem"];
						if (sbd_string) { diem = dr["diem"].ToString(); }
						// Each score is written to rows whose chosen id field equals sbd; uhm adds
						// up affected row counts.
						uhm += DbConnect.ExecSql(string.Format("Update {0} Set {1}=? Where {2}=?", filename, f.Diem, f.Sbd), oleDbConnection,
							new OleDbParameter("diem", diem), new OleDbParameter("sbd", dr["sbd"].ToString()));
					}
					Program.StopWait();
					PmtSoft.Windows.Forms.MsgBox.Show("Đã cập nhật được " + uhm.ToString() + " bài", PublicVars.msgTitle);
				}
			}
		}

		private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void bnPrintOne_Click(object sender, EventArgs e)
		{
			if (!bnPrintOne.Enabled || grid.CurrentCell == null) return;
			// Column 0 is mautin, passed as the key of the sheet to print.
			ResultPrinter.PrintOne(PublicVars.CurPaper,grid[0,grid.CurrentCell.RowIndex].Value.ToString());
		}

		private void bnBaocao_Click(object sender, EventArgs e)
		{
			ResultPrinter.PrintResultDetail(PublicVars.CurPaper);
		}
		
		private void bnDetail_Click(object sender, EventArgs e)
		{
			//Cho hiển thị trưong hợp chơn mỗi câu một cột
			DataTable dt = DbConnect.Select("Select mamon, descr +' ('+mamon+')' as monthi, sbd, made, traloi, diem From vBaithi a, Subject b Where a.mamon=b.SubjectNbr And a.mamon=? And xoa>=0 Order By sbd, mautin", new OleDbParameter("mamon", PublicVars.CurPaper));
			dt.Columns.Add("kythi");
			dt.Columns.Add("ngaythi");
			foreach (DataRow row in dt.Rows)
			{
				row["kythi"] = "" + PublicVars.CurExamDescr;
				row["ngaythi"] = "" + PublicVars.NgayThi;
			}
			if (dt.Rows.Count > 0)
			{
				// The number of answer columns comes from the first row's traloi: "ABCD" yields
				// C1..C4 holding A, B, C and D, and every row is indexed at those same positions
				// before traloi is dropped.
				string ans = dt.Rows[0]["traloi"].ToString();
				if (!string.IsNullOrEmpty(ans) && ans.Length > 0)
				{
					for (int i = 0; i < ans.Length; i++)
					{
						string colname = "C" + (i + 1);
						dt.Columns.Add(colname);
						foreach (DataRow dr in dt.Rows)
						{
							dr[colname] = dr["traloi"].ToString()[i].ToString();
						}
					}
					dt.Columns.Remove("traloi");
				}
				dt.AcceptChanges();
			}
			string filename = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_chitietcham.xls";
			ToExcel.Run(dt, filename);
			PmtSoft.Windows.Forms.MsgBox.Show("Đã xuất kết quả ra file:\n" + filename, PublicVars.msgTitle);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the two context menus and the grid, so disposing it releases them
			// with the form.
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
		/// Grid columns bind by DataPropertyName to vBaithi fields (sldbl shows diem, TT shows
		/// trangthai); event handlers are wired here, including the shared KeyDown handler on both
		/// form and grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeScore));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			this.split1 = new SplitContainer();
			this.split2 = new SplitContainer();
			this.bnSubInfo = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.popupSubject = new ContextMenuStrip(this.components);
			this.mnuDefine = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.mnuStd = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.mnuSwap = new ToolStripMenuItem();
			this.lblSubject = new Label();
			this.lblExam = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.grid = new PmtSoft.Windows.Forms.PmtDataGridView(this.components);
			this.mautin = new DataGridViewTextBoxColumn();
			this.TT = new DataGridViewTextBoxColumn();
			this.cLocham = new DataGridViewTextBoxColumn();
			this.tenfile = new DataGridViewTextBoxColumn();
			this.sldbl = new DataGridViewTextBoxColumn();
			this.SBD = new DataGridViewTextBoxColumn();
			this.made = new DataGridViewTextBoxColumn();
			this.traloi = new DataGridViewTextBoxColumn();
			this.popupMain = new ContextMenuStrip(this.components);
			this.mnuTaskEdit = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.mnuViewImage = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.bnPrintOne = new ToolStripMenuItem();
			this.bnBaocao = new ToolStripMenuItem();
			this.bnCopyTo = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnExport = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
			this.cboLo = new PmtSoft.Windows.Forms.PmtComboBox();
			this.lblLo = new PmtSoft.Windows.Forms.PmtLabel();
			this.lblSumTask = new PmtSoft.Windows.Forms.PmtLabel();
			this.bnDoMark = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnViewImage = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnExit = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnPrint = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnChart = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
			this.bnDetail = new ToolStripMenuItem();
			this.panelHeader.SuspendLayout();
			((ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.lblTitle.SuspendLayout();
			this.split1.Panel2.SuspendLayout();
			this.split1.SuspendLayout();
			this.split2.Panel1.SuspendLayout();
			this.split2.Panel2.SuspendLayout();
			this.split2.SuspendLayout();
			this.popupSubject.SuspendLayout();
			((ISupportInitialize)(this.grid)).BeginInit();
			this.popupMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// LineLabel
			// 
			this.LineLabel.Location = new Point(-1, 574);
			this.LineLabel.Visible = false;
			// 
			// shadow
			// 
			this.shadow.ForeColor = Color.Blue;
			this.shadow.Size = new Size(794, 20);
			this.shadow.Text = "Chấm thi";
			// 
			// images
			// 
			this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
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
			this.bnOK1.Location = new Point(343, 574);
			this.bnOK1.Visible = false;
			// 
			// bnExit1
			// 
			this.bnExit1.FlatAppearance.BorderSize = 0;
			this.bnExit1.Location = new Point(406, 577);
			this.bnExit1.Visible = false;
			// 
			// panelHeader
			// 
			this.panelHeader.Size = new Size(794, 20);
			// 
			// stInfo
			// 
			this.stInfo.Location = new Point(0, 568);
			this.stInfo.Size = new Size(794, 0);
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Width = 674;
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new Size(794, 20);
			this.lblTitle.Text = "Chấm thi";
			// 
			// split1
			// 
			this.split1.Dock = DockStyle.Fill;
			this.split1.FixedPanel = FixedPanel.Panel1;
			this.split1.IsSplitterFixed = true;
			this.split1.Location = new Point(0, 0);
			this.split1.Name = "split1";
			this.split1.Orientation = Orientation.Horizontal;
			this.split1.Panel2.Controls.Add(this.split2);
			this.split1.Panel2.Padding = new Padding(10, 5, 10, 10);
			this.split1.Size = new Size(794, 568);
			this.split1.SplitterDistance = 26;
			this.split1.TabIndex = 70;
			// 
			// split2
			// 
			this.split2.Dock = DockStyle.Fill;
			this.split2.FixedPanel = FixedPanel.Panel2;
			this.split2.Location = new Point(10, 5);
			this.split2.Name = "split2";
			this.split2.Orientation = Orientation.Horizontal;
			this.split2.Panel1.Controls.Add(this.bnSubInfo);
			this.split2.Panel1.Controls.Add(this.lblSubject);
			this.split2.Panel1.Controls.Add(this.lblExam);
			this.split2.Panel1.Controls.Add(this.label2);
			this.split2.Panel1.Controls.Add(this.label1);
			this.split2.Panel1.Controls.Add(this.grid);
			this.split2.Panel1.Padding = new Padding(8, 40, 0, 0);
			this.split2.Panel2.Controls.Add(this.bnCopyTo);
			this.split2.Panel2.Controls.Add(this.bnExport);
			this.split2.Panel2.Controls.Add(this.pmtLabel1);
			this.split2.Panel2.Controls.Add(this.cboLo);
			this.split2.Panel2.Controls.Add(this.lblLo);
			this.split2.Panel2.Controls.Add(this.lblSumTask);
			this.split2.Panel2.Controls.Add(this.bnDoMark);
			this.split2.Panel2.Controls.Add(this.bnViewImage);
			this.split2.Panel2.Controls.Add(this.bnExit);
			this.split2.Panel2.Controls.Add(this.bnPrint);
			this.split2.Panel2.Controls.Add(this.bnChart);
			this.split2.Panel2.Controls.Add(this.bnEdit);
			this.split2.Size = new Size(774, 523);
			this.split2.SplitterDistance = 449;
			this.split2.TabIndex = 0;
			// 
			// bnSubInfo
			// 
			this.bnSubInfo.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.ToDown;
			this.bnSubInfo.BackColor = Color.Transparent;
			this.bnSubInfo.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnSubInfo.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnSubInfo.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnSubInfo.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnSubInfo.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnSubInfo.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnSubInfo.ContextMenuStrip = this.popupSubject;
			this.bnSubInfo.FadingSpeed = 35;
			this.bnSubInfo.FlatAppearance.BorderSize = 0;
			this.bnSubInfo.FlatStyle = FlatStyle.Flat;
			this.bnSubInfo.ForeColor = Color.Navy;
			this.bnSubInfo.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnSubInfo.Image = global::SelvaRa.Properties.Resources.gtk_paste;
			this.bnSubInfo.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnSubInfo.ImageOffset = 0;
			this.bnSubInfo.IsPressed = false;
			this.bnSubInfo.KeepPress = false;
			this.bnSubInfo.Location = new Point(620, 4);
			this.bnSubInfo.MaxImageSize = new Point(0, 0);
			this.bnSubInfo.MenuPos = new Point(0, 0);
			this.bnSubInfo.Name = "bnSubInfo";
			this.bnSubInfo.Radius = 4;
			this.bnSubInfo.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.No;
			this.bnSubInfo.Size = new Size(131, 26);
			this.bnSubInfo.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnSubInfo.SplitDistance = 16;
			this.bnSubInfo.TabIndex = 9;
			this.bnSubInfo.Text = "Chuẩn bị";
			this.bnSubInfo.Title = "";
			this.bnSubInfo.UseVisualStyleBackColor = true;
			this.bnSubInfo.Click += new EventHandler(this.bnSubInfo_Click);
			// 
			// popupSubject
			// 
			this.popupSubject.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.popupSubject.Items.AddRange(new ToolStripItem[] {
				this.mnuDefine,
				this.toolStripSeparator2,
				this.mnuStd,
				this.toolStripSeparator3,
				this.mnuSwap});
			this.popupSubject.Name = "popupSubject";
			this.popupSubject.Size = new Size(173, 82);
			// 
			// mnuDefine
			// 
			this.mnuDefine.Image = global::SelvaRa.Properties.Resources.mohinh1;
			this.mnuDefine.Name = "mnuDefine";
			this.mnuDefine.Size = new Size(172, 22);
			this.mnuDefine.Text = "Định nghĩa mô hình";
			this.mnuDefine.Click += new EventHandler(this.mnuSubEdit_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(169, 6);
			// 
			// mnuStd
			// 
			this.mnuStd.Image = global::SelvaRa.Properties.Resources.hoanvi2;
			this.mnuStd.Name = "mnuStd";
			this.mnuStd.Size = new Size(172, 22);
			this.mnuStd.Text = "Đáp án - thang điểm";
			this.mnuStd.Click += new EventHandler(this.mnuStd_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(169, 6);
			// 
			// mnuSwap
			// 
			this.mnuSwap.Image = global::SelvaRa.Properties.Resources.hoanvi;
			this.mnuSwap.Name = "mnuSwap";
			this.mnuSwap.Size = new Size(172, 22);
			this.mnuSwap.Text = "Hoán vị";
			this.mnuSwap.Click += new EventHandler(this.mnuSwap_Click);
			// 
			// lblSubject
			// 
			this.lblSubject.BackColor = Color.White;
			this.lblSubject.BorderStyle = BorderStyle.FixedSingle;
			this.lblSubject.Location = new Point(316, 7);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new Size(298, 21);
			this.lblSubject.TabIndex = 4;
			this.lblSubject.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblExam
			// 
			this.lblExam.BackColor = Color.White;
			this.lblExam.BorderStyle = BorderStyle.FixedSingle;
			this.lblExam.Location = new Point(44, 7);
			this.lblExam.Name = "lblExam";
			this.lblExam.Size = new Size(215, 21);
			this.lblExam.TabIndex = 3;
			this.lblExam.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(268, 11);
			this.label2.Name = "label2";
			this.label2.Size = new Size(42, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Môn thi";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(5, 11);
			this.label1.Name = "label1";
			this.label1.Size = new Size(33, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Kỳ thi";
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
			this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.grid.BackgroundColor = SystemColors.ButtonHighlight;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = Color.Navy;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.grid.ColumnHeadersHeight = 30;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid.Columns.AddRange(new DataGridViewColumn[] {
				this.mautin,
				this.TT,
				this.cLocham,
				this.tenfile,
				this.sldbl,
				this.SBD,
				this.made,
				this.traloi});
			this.grid.ContextMenuStrip = this.popupMain;
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = SystemColors.Window;
			dataGridViewCellStyle3.Font = new Font("Courier New", 9F);
			dataGridViewCellStyle3.ForeColor = Color.Navy;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
			this.grid.DefaultCellStyle = dataGridViewCellStyle3;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point(8, 40);
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.RowHeadersWidth = 10;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new Size(766, 409);
			this.grid.TabIndex = 0;
			this.grid.CellContentClick += new DataGridViewCellEventHandler(this.grid_CellContentClick);
			this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
			this.grid.SelectionChanged += new EventHandler(this.grid_SelectionChanged);
			this.grid.Paint += new PaintEventHandler(this.grid_Paint);
			this.grid.KeyDown += new KeyEventHandler(this.MakeScore_KeyDown);
			// 
			// mautin
			// 
			this.mautin.DataPropertyName = "mautin";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.mautin.DefaultCellStyle = dataGridViewCellStyle4;
			this.mautin.HeaderText = "STT";
			this.mautin.Name = "mautin";
			this.mautin.ReadOnly = true;
			this.mautin.ToolTipText = "Số mẫu tin";
			this.mautin.Width = 40;
			// 
			// TT
			// 
			this.TT.DataPropertyName = "trangthai";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.TT.DefaultCellStyle = dataGridViewCellStyle5;
			this.TT.HeaderText = "TT";
			this.TT.Name = "TT";
			this.TT.ReadOnly = true;
			this.TT.Width = 30;
			// 
			// cLocham
			// 
			this.cLocham.DataPropertyName = "locham";
			this.cLocham.HeaderText = "Lô";
			this.cLocham.MinimumWidth = 2;
			this.cLocham.Name = "cLocham";
			this.cLocham.ReadOnly = true;
			this.cLocham.Width = 50;
			// 
			// tenfile
			// 
			this.tenfile.DataPropertyName = "tenfile";
			this.tenfile.HeaderText = "Tên File";
			this.tenfile.Name = "tenfile";
			this.tenfile.ReadOnly = true;
			this.tenfile.Width = 150;
			// 
			// sldbl
			// 
			this.sldbl.DataPropertyName = "diem";
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle6.Format = "N2";
			dataGridViewCellStyle6.NullValue = null;
			this.sldbl.DefaultCellStyle = dataGridViewCellStyle6;
			this.sldbl.HeaderText = "Điểm";
			this.sldbl.Name = "sldbl";
			this.sldbl.ReadOnly = true;
			this.sldbl.ToolTipText = "Số câu có nhiều chọn lựa";
			this.sldbl.Width = 60;
			// 
			// SBD
			// 
			this.SBD.DataPropertyName = "sbd";
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.SBD.DefaultCellStyle = dataGridViewCellStyle7;
			this.SBD.HeaderText = "SBD";
			this.SBD.Name = "SBD";
			this.SBD.ReadOnly = true;
			this.SBD.ToolTipText = "Số báo danh";
			this.SBD.Width = 60;
			// 
			// made
			// 
			this.made.DataPropertyName = "made";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.made.DefaultCellStyle = dataGridViewCellStyle8;
			this.made.HeaderText = "Mã đề";
			this.made.Name = "made";
			this.made.ReadOnly = true;
			this.made.Width = 50;
			// 
			// traloi
			// 
			this.traloi.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.traloi.DataPropertyName = "traloi";
			this.traloi.HeaderText = "Trả lời";
			this.traloi.Name = "traloi";
			this.traloi.ReadOnly = true;
			// 
			// popupMain
			// 
			this.popupMain.Font = new Font("Tahoma", 8F);
			this.popupMain.Items.AddRange(new ToolStripItem[] {
				this.mnuTaskEdit,
				this.toolStripSeparator1,
				this.mnuViewImage,
				this.toolStripMenuItem1,
				this.bnPrintOne,
				this.bnBaocao,
				this.bnDetail});
			this.popupMain.Name = "contextMenu";
			this.popupMain.Size = new Size(153, 148);
			// 
			// mnuTaskEdit
			// 
			this.mnuTaskEdit.Image = global::SelvaRa.Properties.Resources.kedit;
			this.mnuTaskEdit.Name = "mnuTaskEdit";
			this.mnuTaskEdit.Size = new Size(152, 22);
			this.mnuTaskEdit.Text = "Sửa bài thi";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(149, 6);
			// 
			// mnuViewImage
			// 
			this.mnuViewImage.Image = global::SelvaRa.Properties.Resources.Xem_hinh;
			this.mnuViewImage.Name = "mnuViewImage";
			this.mnuViewImage.Size = new Size(152, 22);
			this.mnuViewImage.Text = "Xem ảnh";
			this.mnuViewImage.Click += new EventHandler(this.bnViewImage_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(149, 6);
			// 
			// bnPrintOne
			// 
			this.bnPrintOne.Image = global::SelvaRa.Properties.Resources.printer;
			this.bnPrintOne.Name = "bnPrintOne";
			this.bnPrintOne.Size = new Size(152, 22);
			this.bnPrintOne.Text = "In chi tiết chấm";
			this.bnPrintOne.Click += new EventHandler(this.bnPrintOne_Click);
			// 
			// bnBaocao
			// 
			this.bnBaocao.Name = "bnBaocao";
			this.bnBaocao.Size = new Size(152, 22);
			this.bnBaocao.Text = "In báo cáo";
			this.bnBaocao.Click += new EventHandler(this.bnBaocao_Click);
			// 
			// bnCopyTo
			// 
			this.bnCopyTo.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnCopyTo.BackColor = Color.Transparent;
			this.bnCopyTo.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnCopyTo.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnCopyTo.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnCopyTo.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnCopyTo.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnCopyTo.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnCopyTo.FadingSpeed = 35;
			this.bnCopyTo.FlatAppearance.BorderSize = 0;
			this.bnCopyTo.FlatStyle = FlatStyle.Flat;
			this.bnCopyTo.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnCopyTo.Image = global::SelvaRa.Properties.Resources.chuyen_kq;
			this.bnCopyTo.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnCopyTo.ImageOffset = 0;
			this.bnCopyTo.IsPressed = false;
			this.bnCopyTo.KeepPress = false;
			this.bnCopyTo.Location = new Point(567, 33);
			this.bnCopyTo.MaxImageSize = new Point(0, 0);
			this.bnCopyTo.MenuPos = new Point(0, 0);
			this.bnCopyTo.Name = "bnCopyTo";
			this.bnCopyTo.Radius = 4;
			this.bnCopyTo.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnCopyTo.Size = new Size(114, 26);
			this.bnCopyTo.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnCopyTo.SplitDistance = 0;
			this.bnCopyTo.TabIndex = 129;
			this.bnCopyTo.Text = "Chuyển kết quả";
			this.bnCopyTo.Title = "";
			this.bnCopyTo.UseVisualStyleBackColor = true;
			this.bnCopyTo.Click += new EventHandler(this.bnCopyTo_Click);
			// 
			// bnExport
			// 
			this.bnExport.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnExport.BackColor = Color.Transparent;
			this.bnExport.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnExport.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnExport.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnExport.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnExport.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnExport.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnExport.FadingSpeed = 35;
			this.bnExport.FlatAppearance.BorderSize = 0;
			this.bnExport.FlatStyle = FlatStyle.Flat;
			this.bnExport.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnExport.Image = global::SelvaRa.Properties.Resources.export;
			this.bnExport.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnExport.ImageOffset = 0;
			this.bnExport.IsPressed = false;
			this.bnExport.KeepPress = false;
			this.bnExport.Location = new Point(465, 33);
			this.bnExport.MaxImageSize = new Point(0, 0);
			this.bnExport.MenuPos = new Point(0, 0);
			this.bnExport.Name = "bnExport";
			this.bnExport.Radius = 4;
			this.bnExport.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnExport.Size = new Size(96, 26);
			this.bnExport.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnExport.SplitDistance = 0;
			this.bnExport.TabIndex = 128;
			this.bnExport.Text = "Xuất kết quả";
			this.bnExport.Title = "";
			this.bnExport.UseVisualStyleBackColor = true;
			this.bnExport.Click += new EventHandler(this.bnExport_Click);
			// 
			// pmtLabel1
			// 
			this.pmtLabel1.AutoSize = true;
			this.pmtLabel1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pmtLabel1.FontShadow = Color.Transparent;
			this.pmtLabel1.ForeColor = Color.Navy;
			this.pmtLabel1.Location = new Point(5, 8);
			this.pmtLabel1.Name = "pmtLabel1";
			this.pmtLabel1.Size = new Size(77, 13);
			this.pmtLabel1.TabIndex = 126;
			this.pmtLabel1.Text = "Tổng số bài thi";
			// 
			// cboLo
			// 
			this.cboLo.Font = new Font("Tahoma", 8F);
			this.cboLo.ForeColor = Color.Navy;
			this.cboLo.FormattingEnabled = true;
			this.cboLo.LimitToList = true;
			this.cboLo.Location = new Point(213, 5);
			this.cboLo.Name = "cboLo";
			this.cboLo.Size = new Size(110, 21);
			this.cboLo.TabIndex = 125;
			this.cboLo.SelectedIndexChanged += new EventHandler(this.cboLo_SelectedIndexChanged_1);
			// 
			// lblLo
			// 
			this.lblLo.AutoSize = true;
			this.lblLo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblLo.FontShadow = Color.Transparent;
			this.lblLo.ForeColor = Color.Navy;
			this.lblLo.Location = new Point(159, 8);
			this.lblLo.Name = "lblLo";
			this.lblLo.Size = new Size(48, 13);
			this.lblLo.TabIndex = 124;
			this.lblLo.Text = "Lô chấm";
			// 
			// lblSumTask
			// 
			this.lblSumTask.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblSumTask.FontShadow = Color.Transparent;
			this.lblSumTask.ForeColor = Color.Navy;
			this.lblSumTask.Location = new Point(90, 8);
			this.lblSumTask.Name = "lblSumTask";
			this.lblSumTask.Size = new Size(63, 22);
			this.lblSumTask.TabIndex = 127;
			// 
			// bnDoMark
			// 
			this.bnDoMark.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnDoMark.BackColor = Color.Transparent;
			this.bnDoMark.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnDoMark.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnDoMark.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnDoMark.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnDoMark.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnDoMark.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnDoMark.FadingSpeed = 35;
			this.bnDoMark.FlatAppearance.BorderSize = 0;
			this.bnDoMark.FlatStyle = FlatStyle.Flat;
			this.bnDoMark.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnDoMark.Image = global::SelvaRa.Properties.Resources.score;
			this.bnDoMark.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnDoMark.ImageOffset = 0;
			this.bnDoMark.IsPressed = false;
			this.bnDoMark.KeepPress = false;
			this.bnDoMark.Location = new Point(192, 33);
			this.bnDoMark.MaxImageSize = new Point(0, 0);
			this.bnDoMark.MenuPos = new Point(0, 0);
			this.bnDoMark.Name = "bnDoMark";
			this.bnDoMark.Radius = 4;
			this.bnDoMark.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnDoMark.Size = new Size(91, 26);
			this.bnDoMark.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnDoMark.SplitDistance = 0;
			this.bnDoMark.TabIndex = 120;
			this.bnDoMark.Text = "Chấm điểm";
			this.bnDoMark.Title = "";
			this.bnDoMark.UseVisualStyleBackColor = true;
			this.bnDoMark.Click += new EventHandler(this.bnDoMark_Click);
			// 
			// bnViewImage
			// 
			this.bnViewImage.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnViewImage.BackColor = Color.Transparent;
			this.bnViewImage.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnViewImage.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnViewImage.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnViewImage.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnViewImage.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnViewImage.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnViewImage.FadingSpeed = 35;
			this.bnViewImage.FlatAppearance.BorderSize = 0;
			this.bnViewImage.FlatStyle = FlatStyle.Flat;
			this.bnViewImage.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnViewImage.Image = global::SelvaRa.Properties.Resources.Xem_hinh;
			this.bnViewImage.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnViewImage.ImageOffset = 0;
			this.bnViewImage.IsPressed = false;
			this.bnViewImage.KeepPress = false;
			this.bnViewImage.Location = new Point(107, 33);
			this.bnViewImage.MaxImageSize = new Point(0, 0);
			this.bnViewImage.MenuPos = new Point(0, 0);
			this.bnViewImage.Name = "bnViewImage";
			this.bnViewImage.Radius = 4;
			this.bnViewImage.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnViewImage.Size = new Size(79, 26);
			this.bnViewImage.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnViewImage.SplitDistance = 0;
			this.bnViewImage.TabIndex = 119;
			this.bnViewImage.Text = "Xem ảnh";
			this.bnViewImage.Title = "";
			this.bnViewImage.UseVisualStyleBackColor = true;
			this.bnViewImage.Click += new EventHandler(this.bnViewImage_Click);
			// 
			// bnExit
			// 
			this.bnExit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnExit.BackColor = Color.Transparent;
			this.bnExit.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnExit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnExit.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnExit.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnExit.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnExit.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnExit.FadingSpeed = 35;
			this.bnExit.FlatAppearance.BorderSize = 0;
			this.bnExit.FlatStyle = FlatStyle.Flat;
			this.bnExit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnExit.Image = global::SelvaRa.Properties.Resources.back;
			this.bnExit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnExit.ImageOffset = 0;
			this.bnExit.IsPressed = false;
			this.bnExit.KeepPress = false;
			this.bnExit.Location = new Point(687, 33);
			this.bnExit.MaxImageSize = new Point(0, 0);
			this.bnExit.MenuPos = new Point(0, 0);
			this.bnExit.Name = "bnExit";
			this.bnExit.Radius = 4;
			this.bnExit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnExit.Size = new Size(79, 26);
			this.bnExit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnExit.SplitDistance = 0;
			this.bnExit.TabIndex = 41;
			this.bnExit.Text = "Trở về";
			this.bnExit.Title = "";
			this.bnExit.UseVisualStyleBackColor = true;
			this.bnExit.Click += new EventHandler(this.bnExit_Click);
			// 
			// bnPrint
			// 
			this.bnPrint.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnPrint.BackColor = Color.Transparent;
			this.bnPrint.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnPrint.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnPrint.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnPrint.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnPrint.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnPrint.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnPrint.FadingSpeed = 35;
			this.bnPrint.FlatAppearance.BorderSize = 0;
			this.bnPrint.FlatStyle = FlatStyle.Flat;
			this.bnPrint.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnPrint.Image = global::SelvaRa.Properties.Resources.printer;
			this.bnPrint.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnPrint.ImageOffset = 0;
			this.bnPrint.IsPressed = false;
			this.bnPrint.KeepPress = false;
			this.bnPrint.Location = new Point(377, 33);
			this.bnPrint.MaxImageSize = new Point(0, 0);
			this.bnPrint.MenuPos = new Point(0, 0);
			this.bnPrint.Name = "bnPrint";
			this.bnPrint.Radius = 4;
			this.bnPrint.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnPrint.Size = new Size(82, 26);
			this.bnPrint.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnPrint.SplitDistance = 0;
			this.bnPrint.TabIndex = 39;
			this.bnPrint.Text = "In kết quả";
			this.bnPrint.Title = "";
			this.bnPrint.UseVisualStyleBackColor = true;
			this.bnPrint.Click += new EventHandler(this.bnPrint_Click);
			// 
			// bnChart
			// 
			this.bnChart.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnChart.BackColor = Color.Transparent;
			this.bnChart.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnChart.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnChart.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnChart.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnChart.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnChart.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnChart.FadingSpeed = 35;
			this.bnChart.FlatAppearance.BorderSize = 0;
			this.bnChart.FlatStyle = FlatStyle.Flat;
			this.bnChart.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnChart.Image = global::SelvaRa.Properties.Resources.chart;
			this.bnChart.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnChart.ImageOffset = 0;
			this.bnChart.IsPressed = false;
			this.bnChart.KeepPress = false;
			this.bnChart.Location = new Point(289, 33);
			this.bnChart.MaxImageSize = new Point(0, 0);
			this.bnChart.MenuPos = new Point(0, 0);
			this.bnChart.Name = "bnChart";
			this.bnChart.Radius = 4;
			this.bnChart.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnChart.Size = new Size(82, 26);
			this.bnChart.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnChart.SplitDistance = 0;
			this.bnChart.TabIndex = 38;
			this.bnChart.Text = "Biểu đồ";
			this.bnChart.Title = "";
			this.bnChart.UseVisualStyleBackColor = true;
			this.bnChart.Click += new EventHandler(this.bnChart_Click);
			// 
			// bnEdit
			// 
			this.bnEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
			this.bnEdit.BackColor = Color.Transparent;
			this.bnEdit.ColorBase = Color.FromArgb(186, 209, 240);
			this.bnEdit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
			this.bnEdit.ColorOn = Color.FromArgb(255, 214, 78);
			this.bnEdit.ColorOnStroke = Color.FromArgb(196, 177, 118);
			this.bnEdit.ColorPress = Color.FromArgb(255, 128, 0);
			this.bnEdit.ColorPressStroke = Color.FromArgb(128, 64, 0);
			this.bnEdit.FadingSpeed = 35;
			this.bnEdit.FlatAppearance.BorderSize = 0;
			this.bnEdit.FlatStyle = FlatStyle.Flat;
			this.bnEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
			this.bnEdit.Image = global::SelvaRa.Properties.Resources.kedit;
			this.bnEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
			this.bnEdit.ImageOffset = 0;
			this.bnEdit.IsPressed = false;
			this.bnEdit.KeepPress = false;
			this.bnEdit.Location = new Point(7, 33);
			this.bnEdit.MaxImageSize = new Point(0, 0);
			this.bnEdit.MenuPos = new Point(0, 0);
			this.bnEdit.Name = "bnEdit";
			this.bnEdit.Radius = 4;
			this.bnEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Yes;
			this.bnEdit.Size = new Size(94, 26);
			this.bnEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.No;
			this.bnEdit.SplitDistance = 0;
			this.bnEdit.TabIndex = 36;
			this.bnEdit.Text = "Sửa bài làm";
			this.bnEdit.Title = "";
			this.bnEdit.UseVisualStyleBackColor = true;
			this.bnEdit.Click += new EventHandler(this.bnEdit_Click);
			// 
			// bnDetail
			// 
			this.bnDetail.Name = "bnDetail";
			this.bnDetail.Size = new Size(152, 22);
			this.bnDetail.Text = "Xuất chi tiết";
			this.bnDetail.Click += new EventHandler(this.bnDetail_Click);
			// 
			// MakeScore
			// 
			this.ClientSize = new Size(794, 568);
			this.Controls.Add(this.split1);
			this.Name = "MakeScore";
			this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
			this.WindowState = FormWindowState.Maximized;
			this.FormClosed += new FormClosedEventHandler(this.MakeScore_FormClosed);
			this.Load += new EventHandler(this.MakeScore_Load);
			this.KeyDown += new KeyEventHandler(this.MakeScore_KeyDown);
			this.Resize += new EventHandler(this.MakeScore_Resize);
			this.Controls.SetChildIndex(this.split1, 0);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.stInfo, 0);
			this.Controls.SetChildIndex(this.LineLabel, 0);
			this.Controls.SetChildIndex(this.bnOK1, 0);
			this.Controls.SetChildIndex(this.bnExit1, 0);
			this.panelHeader.ResumeLayout(false);
			((ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.lblTitle.ResumeLayout(false);
			this.split1.Panel2.ResumeLayout(false);
			this.split1.ResumeLayout(false);
			this.split2.Panel1.ResumeLayout(false);
			this.split2.Panel1.PerformLayout();
			this.split2.Panel2.ResumeLayout(false);
			this.split2.Panel2.PerformLayout();
			this.split2.ResumeLayout(false);
			this.popupSubject.ResumeLayout(false);
			((ISupportInitialize)(this.grid)).EndInit();
			this.popupMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
};
