extern alias app;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using PerpetuumSoft.Reporting.View;
using SelvaRa.Marker;
using Xunit;
using P = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// ResultPrinter's reports of a paper made in the test (two sheets marked 10 and 7.5 against
    /// the key ABCD): the preview window's text, or its export, read back.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Every test rebuilds this paper here, so the names, key and marks below are what each one
        /// starts from.
        /// </summary>
        public ReportTests()
        {
            TestEnv.Start();
            PublicVars.RegCoName1 = "SỞ GIÁO DỤC";
            PublicVars.RegCoName2 = "TRƯỜNG THPT SỐ 1";
            MarkerTests.Paper(4, "SkipSwap=true");
            MarkerTests.Key("ABCD", 2.5, 0.5);
            // The second sheet answers A where the key has D, so it gets three of the four
            // questions right.
            MarkerTests.Sheets("000001 101 ABCD L1", "000002 102 ABCA L1");
            // Marks are set by sheet number: mautin 1 gives 12.5 - 2.5 = 10, and mautin 2 gives
            // 12.5 - 5 = 7.5.
            DbConnect.ExecSql("Update baithi Set diem=12.5-2.5*mautin Where mamon=?", new P("a", PublicVars.CurPaper));
        }

        /// <summary>Runs a print and returns the text of the preview window it opened (closed again).</summary>
        private static string Preview(Action print, string export = null)
        {
            print();
            // Last() takes the preview the print just opened. Disposing it keeps a later call from
            // finding it.
            using (PreviewForm f = Application.OpenForms.OfType<PreviewForm>().Last())
            {
                // The export runs before the window is disposed, because it uses the window's
                // report.
                if (export != null) PreviewForm.Filters[1].Export(f.Report, export);
                return f.Body.Text;
            }
        }

        [Fact]
        public void PrintResult_ExportsTheCandidatesUnderTheOrganisation()
        {
            string file = Path.Combine(TestEnv.DataDir, PublicVars.CurPaper + ".xls");
            Preview(() => ResultPrinter.PrintResult(PublicVars.CurPaper), file);
            HSSFWorkbook book;
            using (FileStream fs = File.OpenRead(file)) book = new HSSFWorkbook(fs);
            // Each sheet row becomes one "|"-joined string, so a whole printed line is compared at
            // once. StringCellValue needs every cell to be text, so 7.50 must arrive as text.
            string[] rows = Enumerable.Range(0, book.GetSheetAt(0).LastRowNum + 1)
                .Select(r => string.Join("|", book.GetSheetAt(0).GetRow(r).Cells.Select(c => c.StringCellValue))).ToArray();
            // The first two rows are the organisation names set in the constructor, in that order.
            Assert.Equal(new[] { "SỞ GIÁO DỤC", "TRƯỜNG THPT SỐ 1" }, rows.Take(2));
            Assert.Contains("Môn thi: Môn " + PublicVars.CurPaper + " (" + PublicVars.CurPaper + ")    Ngày thi:", rows);
            // The line for sheet 000002 carries its mark of 7.5 with two decimals.
            Assert.Contains("2|000002|102|7.50|L1", rows);
        }

        [Fact]
        public void PrintReport_ListsTheCorrectionsMadeByHand()
        {
            // Only the first sheet changes: its candidate number is corrected by hand from 000001
            // to 000009.
            DbConnect.ExecSql("Update baithi Set sbd1='000009', xoa=1 Where mamon=? And mautin=1", new P("a", PublicVars.CurPaper));
            string text = Preview(() => ResultPrinter.PrintReport(PublicVars.CurPaper));
            // The expected break is turned into the platform's new line before it is compared with
            // the window text.
            Assert.StartsWith("SỞ GIÁO DỤC\r\nTRƯỜNG THPT SỐ 1".Replace("\r\n", Environment.NewLine), text);
            // The corrected sheet is listed with its old and new candidate numbers side by side.
            Assert.Contains("   1   1  000001                  000009", text);
            Assert.Contains("   4   1", text);
            // The untouched sheet must not appear.
            Assert.DoesNotContain("000002", text);
        }

        [Fact]
        public void PrintResultDetail_ListsEachSheetsAnswers()
        {
            string text = Preview(() => ResultPrinter.PrintResultDetail(PublicVars.CurPaper));
            Assert.Contains("  000002      102     7.50  ABCA", text);
        }

        [Fact]
        public void PrintOne_ShowsEachQuestionAgainstTheKey()
        {
            string text = Preview(() => ResultPrinter.PrintOne(PublicVars.CurPaper, "2"));
            Assert.Contains("Số báo danh: 000002    Lô chấm: L1", text);
            // Question 1 is right on the sheet and on the key, and scores 2.5.
            Assert.Contains("  1     A       A   2.5", text);
            Assert.Contains("  4     A       D        0.5", text);
            // Three right answers at 2.5 each give 7.5, which starts with the 7 checked here.
            Assert.Contains("Tổng điểm: 7", text);
        }
    }
}
