/*
 * Builds and shows exam reports. Each public static method runs a parameterized OleDb select
 * through DbConnect and loads an .rst template from the reports folder under PublicVars.CurDir. It
 * writes RegCoName1 and RegCoName2 into the header's cq1 and cq2 boxes and, when Kyten is
 * non-empty, a date-formatted footer text. It then registers the data under the key Table and
 * passes the generator and template path to Report.ShowReport. PrintOne instead turns one paper's
 * traloi string into one row per question and computes its score from the answer key, point
 * weights and DbTools settings. The static printing methods do not touch the instance's
 * designer-built ReportManager and file slot.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export.Pdf;
using PerpetuumSoft.Reporting.Export.Excel;
using PerpetuumSoft.Reporting.Export.Rtf;

namespace SelvaRa.Marker
{
	/// <summary>
	/// Component that helps printing monthi results
	/// </summary>
	public class ResultPrinter : System.ComponentModel.Component
	{
		/// <summary>
		/// Created in InitializeComponent with the components container, which holds this slot as
		/// its only report.
		/// </summary>
		private PerpetuumSoft.Reporting.Components.ReportManager reportManager1;
		private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;

		/// <summary>
		/// Container passed to the designer-built report components; Dispose releases it and them
		/// together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private static PdfExportFilter pdfFilter = new PdfExportFilter();
		private static ExcelExportFilter xlsFilter = new ExcelExportFilter();
		private static RtfExportFilter rtfFilter = new RtfExportFilter();

		public ResultPrinter()
		{
			// This call is required by the Component Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the container; a finalizer call with
			// disposing false leaves it alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.reportManager1 = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
			this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
			// 
			// reportManager1
			// 
			this.reportManager1.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
			this.reportManager1.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
																										 this.fileReportSlot1});
			// 
			// fileReportSlot1
			// 
			this.fileReportSlot1.FilePath = @"E:\work\Ketquathi.rst";
			this.fileReportSlot1.ReportName = "";
			this.fileReportSlot1.StyleSheet = null;

		}
		#endregion

		/// <summary>
		/// The host container is given this component before its own children are built.
		/// </summary>
		public ResultPrinter(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Escape a value used as a SQL string literal
		/// </summary>
		private static string Quote (string s)
		{
			// Doubles each single quote so the value stays inside one SQL string literal, e.g.
			// it's becomes it''s; null becomes an empty literal.
			return s == null ? "" : s.Replace ("'", "''");
		}

		/// <summary>
		/// Print result by subject
		/// </summary>
		public static void PrintResult (string mon)
		{
			// Exam description and date are embedded as constant columns, while the subject code
			// goes through the positional ? parameter; a null mon is sent as DBNull, which no row
			// matches with =, so the report comes out empty.
			DataTable tbl = DbConnect.Select ("Select locham, mautin, mamon, descr +' ('+mamon+')' as monthi, sbd, made, traloi, diem, "
				+ "'" + Quote (PublicVars.CurExamDescr) + "' as kythi, "
				+ "'" + Quote (PublicVars.NgayThi) + "' as ngaythi "
				+ "From vBaithi a, Subject b "
				+ "Where a.mamon=b.SubjectNbr And a.mamon=? And xoa>=0 "
				+ "Order By locham, sbd, mautin",
				new OleDbParameter[] { new OleDbParameter ("mamon", (object) mon ?? DBNull.Value) });
			ReportGenerator rep = new ReportGenerator();
			string path = Path.Combine (PublicVars.CurDir, @"reports\Ketquathi.rst");
			rep.LoadTemplate (path);

			// edit company name
			GroupHeader g = rep.Template.Pages[0].ControlByName("groupHeader1") as GroupHeader;
			// The template must contain groupHeader1 with cq1 and cq2, because these lookups and
			// casts run outside the try below.
			TextBox cq1 = (TextBox) g.ControlByName ("cq1");
			TextBox cq2 = (TextBox) g.ControlByName ("cq2");
			try {
				cq1.Text = PublicVars.RegCoName1;
				cq2.Text = PublicVars.RegCoName2;
			}
			catch {};

			// Kyten is a format string: {0} gets the day, {1} the month and {2} the year of the
			// current date.
			if (PublicVars.Kyten != "") 
			{
				GroupFooter f = rep.Template.Pages[0].ControlByName("groupFooter1") as GroupFooter;
				TextBox ten = (TextBox) f.ControlByName ("kyten");
				ten.Text = string.Format (PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
			}
			// The table is registered under the key Table, the same name every method in this
			// class uses.
			tbl.TableName = "Table";
			rep.DataSources.Add (tbl.TableName, tbl);

			Report.ShowReport (rep, path);
		}

		/// <summary>
		/// Print result detail
		/// </summary>
		public static void PrintResultDetail (string mon)
		{
			// Same query as PrintResult without the locham and mautin columns, ordered by sbd then
			// mautin only.
			DataTable tbl = DbConnect.Select ("Select mamon, descr +' ('+mamon+')' as monthi, sbd, made, traloi, diem, "
				+ "'" + Quote (PublicVars.CurExamDescr) + "' as kythi, "
				+ "'" + Quote (PublicVars.NgayThi) + "' as ngaythi "
				+ "From vBaithi a, Subject b "
				+ "Where a.mamon=b.SubjectNbr And a.mamon=? And xoa>=0 "
				+ "Order By sbd, mautin",
				new OleDbParameter[] { new OleDbParameter ("mamon", (object) mon ?? DBNull.Value) });
			ReportGenerator rep = new ReportGenerator();
			string path = Path.Combine (PublicVars.CurDir, @"reports\baocaoKetqua.rst");
			rep.LoadTemplate (path);

			// edit company name
			GroupHeader g = rep.Template.Pages[0].ControlByName("groupHeader1") as GroupHeader;
			TextBox cq1 = (TextBox) g.ControlByName ("cq1");
			TextBox cq2 = (TextBox) g.ControlByName ("cq2");
			try {
				cq1.Text = PublicVars.RegCoName1;
				cq2.Text = PublicVars.RegCoName2;
			}
			catch {};

			if (PublicVars.Kyten != "") 
			{
				GroupFooter f = rep.Template.Pages[0].ControlByName("groupFooter1") as GroupFooter;
				TextBox ten = (TextBox) f.ControlByName ("kyten");
				ten.Text = string.Format (PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
			}
			tbl.TableName = "Table";
			rep.DataSources.Add (tbl.TableName, tbl);

			Report.ShowReport (rep, path);
		}

		/// <summary>
		/// Prin bbs
		/// </summary>
		public static void PrintReport (string mon)
		{
			DataTable tbl = DbConnect.Select ("Select *, "
				+ "'" + Quote (PublicVars.CurPaperDescr) + "' as temmon, "
				+ "'" + Quote (PublicVars.CurExamDescr) + "' as kythi, "
				+ "'" + Quote (PublicVars.NgayThi) + "' as ngaythi "
				+ "From vBienban "
				+ "Where mamon=? Order By gid,mautin",
				new OleDbParameter[] { new OleDbParameter ("mamon", (object) mon ?? DBNull.Value) });
			// An empty result gets one blank row carrying the current paper's descr and mamon, so
			// the template still has a row to print the heading from.
			if (tbl.Rows.Count == 0)
			{
				tbl.Rows.Add (tbl.NewRow ());
				tbl.Rows[0]["descr"] = PublicVars.CurPaperDescr;
				tbl.Rows[0]["mamon"] = PublicVars.CurPaper;
			}
			ReportGenerator rep = new ReportGenerator();
			string path = Path.Combine (PublicVars.CurDir, @"reports\Bienban.rst");
			rep.LoadTemplate (path);

			// edit company name
			GroupHeader g = rep.Template.Pages[0].ControlByName("groupHeader1") as GroupHeader;
			TextBox cq1 = (TextBox) g.ControlByName ("cq1");
			TextBox cq2 = (TextBox) g.ControlByName ("cq2");
			try {
				cq1.Text = PublicVars.RegCoName1;
				cq2.Text = PublicVars.RegCoName2;
			}
			catch {};

			if (PublicVars.Kyten != "") 
			{
				GroupFooter f = rep.Template.Pages[0].ControlByName("groupFooter1") as GroupFooter;
				TextBox ten = (TextBox) f.ControlByName ("kyten");
				ten.Text = string.Format (PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
			}
			tbl.TableName = "Table";
			rep.DataSources.Add (tbl.TableName, tbl);

			Report.ShowReport (rep, path);
		}

		/// <summary>
		/// Print one student's paper
		/// </summary>
		public static void PrintOne (string mamon, string mautin)
		{
			// Runs before every read of DbTools settings below (From1, No1, MarkOpt, Minus,
			// RoundMode, MinPoint, MaxPoint).
			DbTools.LoadOption ();

			int nbr;
			// A numeric mautin is sent as an int, e.g. "12" becomes 12; other text is sent as is,
			// and null as DBNull.
			object mautinValue = int.TryParse (mautin, out nbr) ? (object) nbr : ((object) mautin ?? DBNull.Value);
			DataTable tbl = DbConnect.Select ("Select '' as monthi,'' as kythi,sbd,made,traloi,locham "
				+ "From vBaithi Where mamon=? And mautin=?",
				new OleDbParameter[] {
					new OleDbParameter ("mamon", (object) mamon ?? DBNull.Value),
					new OleDbParameter ("mautin", mautinValue) });
			// An unknown paper shows no report and returns silently.
			if (tbl.Rows.Count == 0)
				return;
			// The first row's values are kept before the rows are cleared; the columns remain and
			// are reused for the per-question rows.
			string traloi = tbl.Rows[0]["traloi"].ToString();
			string made = tbl.Rows[0]["made"].ToString();
			string sbd = tbl.Rows[0]["sbd"].ToString();
			string loicham = tbl.Rows[0]["locham"].ToString();
			tbl.Rows.Clear();
			tbl.Columns.Add ("cauhoi", typeof(int));
			tbl.Columns.Add ("chon");
			tbl.Columns.Add ("op");
			tbl.Columns.Add ("dapan");
			tbl.Columns.Add ("diem");
			tbl.Columns.Add ("diemtru");
			tbl.Columns.Add ("op1", typeof(float));
			tbl.Columns.Add ("op2", typeof(float));
			tbl.Columns.Add ("sum", typeof(float));
			tbl.Columns.Add ("tru", typeof(float));
			Hashtable ht = DbTools.LoadDapan (mamon, made);
			char[] dapan = (char[]) ht["dapan"];
			float[] diem = (float[]) ht["diem"];
			float[] truDiem = (float[]) ht["diemtru"];
			// op is compared below only against 0 and 3 to choose how the two option blocks are
			// combined.
			int op = DbTools.CheckOption (traloi);

			DataRow dr;
			float dIndividual = 0f, dOp1 = 0f, dOp2 = 0f;
			// One row per character of traloi, with cauhoi numbered from 1.
			for (int j=0; j<traloi.Length; j++)
			{
				dr = tbl.NewRow();
				dr["cauhoi"] = j+1;
				dr["sbd"] = sbd;
				dr["monthi"] = PublicVars.CurPaperDescr;
				dr["kythi"] = PublicVars.CurExamDescr;
				dr["locham"] = loicham;
				dr["op"] = op;
				// If dapan, diem or truDiem is shorter than traloi, the index throws, the rest of
				// that row's fields stay empty and the row is still added.
				try 
				{
					dr["chon"] = traloi[j];
					dr["dapan"] = dapan[j];
					if (dapan[j] == traloi[j])
					{
						dr["diem"] = diem[j];
						// Index j lies in block 1 when From1-1 <= j < From1+No1-1; with From1 5
						// and No1 3 that is j 4 to 6, questions 5 to 7. Points outside both blocks
						// count toward dIndividual.
						if (j>=DbTools.From1-1 && j<DbTools.From1+DbTools.No1-1)
							dOp1 += diem[j];
						else if (j>=DbTools.From2-1 && j<DbTools.From2+DbTools.No2-1)
							dOp2 += diem[j];
						else
							dIndividual += diem[j];
					}
					else if (traloi[j]!='-')
					{
						// A wrong answer other than '-' costs its diemtru in the same block; '-'
						// and zero-penalty questions cost nothing.
						if (truDiem[j] != 0)
						{
							dr["diemtru"] = truDiem[j];
							if (j>=DbTools.From1-1 && j<DbTools.From1+DbTools.No1-1)
								dOp1 -= truDiem[j];
							else if (j>=DbTools.From2-1 && j<DbTools.From2+DbTools.No2-1)
								dOp2 -= truDiem[j];
							else
								dIndividual -= truDiem[j];
						}
					}
				}
				catch {}
				tbl.Rows.Add (dr);
			}
			float dMinus = 0f;
			// With op 0 neither block is added and no percentage is taken off.
			if (op != 0)
			{
				switch (DbTools.MarkOpt)	
				{
					case 1:
						// MarkOpt 1 adds the higher block total whatever op is.
						dIndividual += (dOp1>dOp2)? dOp1: dOp2; break;
					case 2:
						// MarkOpt 2 adds nothing from the blocks when op is 3.
						if (op != 3)
							dIndividual += (dOp1>dOp2)? dOp1: dOp2;
						break;
					case 3:
						if (op == 3)
							dIndividual += dOp1;
						else
							dIndividual += (dOp1>dOp2)? dOp1: dOp2;
						break;
					case 4:
						if (op == 3)
							dIndividual += dOp2;
						else
							dIndividual += (dOp1>dOp2)? dOp1: dOp2;
						break;
					default:
						// Any MarkOpt outside 1 to 4 zeroes the whole score when op is 3.
						if (op == 3)
							dIndividual = 0f;
						else
							dIndividual += (dOp1>dOp2)? dOp1: dOp2;
						break;
				}
				// dMinus is taken before the subtraction so both use the same base: Minus 10 on 8
				// gives dMinus 0.8 and a score of 7.2.
				dMinus = dIndividual * DbTools.Minus /100;
				dIndividual -= dIndividual * DbTools.Minus /100;
			}

			// Rounds to steps of 1/RoundMode, halves away from zero: RoundMode 4 turns 7.13 into
			// 28.52, then 29, then 7.25.
			dIndividual = (float) Math.Round (dIndividual * DbTools.RoundMode, MidpointRounding.AwayFromZero) / DbTools.RoundMode;
			dMinus = (float) Math.Round (dMinus * DbTools.RoundMode, MidpointRounding.AwayFromZero) / DbTools.RoundMode;
			// The clamp to MinPoint and MaxPoint comes after rounding, so the limits are printed
			// exactly.
			if (dIndividual < DbTools.MinPoint)
				dIndividual = DbTools.MinPoint;
			if (dIndividual > DbTools.MaxPoint)
				dIndividual = DbTools.MaxPoint;
			// Block totals, final score and deduction are repeated on every question row.
			foreach (DataRow r in tbl.Rows)
			{
				r["op1"] = dOp1;
				r["op2"] = dOp2;
				r["sum"] = dIndividual;
				r["tru"] = dMinus;
			}
			ReportGenerator rep = new ReportGenerator();
			string path = Path.Combine (PublicVars.CurDir, @"reports\ketquathi1bai.rst");
			rep.LoadTemplate (path);

			// edit company name
			GroupHeader g = rep.Template.Pages[0].ControlByName("groupHeader1") as GroupHeader;
			TextBox cq1 = (TextBox) g.ControlByName ("cq1");
			TextBox cq2 = (TextBox) g.ControlByName ("cq2");
			try {
				cq1.Text = PublicVars.RegCoName1;
				cq2.Text = PublicVars.RegCoName2;
			}
			catch {};

			if (PublicVars.Kyten != "") 
			{
				GroupFooter f = rep.Template.Pages[0].ControlByName("groupFooter1") as GroupFooter;
				TextBox ten = (TextBox) f.ControlByName ("kyten");
				ten.Text = string.Format (PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
			}
			tbl.TableName = "Table";
			// The view sorted by cauhoi is passed instead of the table, so questions print in
			// numeric order.
			tbl.DefaultView.Sort = "cauhoi";
			rep.DataSources.Add (tbl.TableName, tbl.DefaultView);

			Report.ShowReport (rep, path);
		}
	}
}
