/*
 * Builds Word documents through the embedded Word control oWeb, using counts from PublicVars and
 * answers read with DbConnect. PrintCard and PrintAnswers_ draw answer-card grids: tables with one
 * numbered column per question and one lettered row per answer choice, optionally shading cells
 * from the stored answers. PrintBank writes the selected question nodes one after another with
 * PrintCommon helpers. Each class first navigates to a template. It then adds its body content,
 * fills {PLACEHOLDER} text in the body and/or headers and footers, saves the document and copies
 * the saved file into PublicVars.ExamDir. GetHFFTVariables must run before UpdateHFFTFieldValues,
 * because the latter only copies the private fields the former sets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using PmtSoft.Windows.Forms;
using Aga.Controls.Tree;
using PmtSoft.Utilities;
using ZedGraph;
using Excel=Microsoft.Office.Interop.Excel;

using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using SelvaRa.Print;
using SelvaRa.Entity;

namespace SelvaRa.Print
{
    /// <summary>
    /// Word form that lays out an answer-card grid for one or more shuffled papers, or a single
    /// blank card, and saves it under the exam directory.
    /// </summary>
    public class PrintCard : PrintForm
    {
        #region (*) Variables
        /// <summary>
        /// Filled from PublicVars.NumOfQuests, while socau is filled from RealNumOfQuests; the two
        /// feed different placeholders.
        /// </summary>
        private string socaudinhnghia;

        /// <summary>
        /// Comma-separated list of paper ids, one card block per entry; when empty, one unnumbered
        /// card is produced.
        /// </summary>
        public string PaperID = "";
        /// <summary>
        /// When true, cells are shaded from the stored answers and the file is saved as the answer
        /// version.
        /// </summary>
        public bool IsAnswer = false;

        private string made = "";
        private string mon = "";
        private string ngay = "";
        private string tgian = "";
        private string tgAmt = "";
        private string socau = "";
        /// <summary>
        /// Holds the Subject columns text1 to text5, which replace {dethi_text1} to {dethi_text5}.
        /// </summary>
        private string[] sText = new string[5];
        #endregion

        private System.ComponentModel.IContainer components = null;

        public PrintCard() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so designer setup runs before the
        /// template path is stored.
        /// </summary>
        public PrintCard(string template): this()
        {
            TemplateFile = template;
        }

        private void PrintCard_Load(object sender, System.EventArgs e)
        {
            // Opening the template when the form loads; Run does the same for callers that drive
            // the form directly.
            oWeb.Navigate(TemplateFile);
        }

        public void Run()
        {
            oWeb.Navigate(TemplateFile);
        }

        /// <summary>
        /// Computes how many question columns fit across the page, then emits one block of grid
        /// tables per paper id before filling placeholders and saving.
        /// </summary>
        public override void LoadContent()
        {
            System.Data.DataTable tbl = new System.Data.DataTable();
            // chon ra cac de thi hoan vi
            string[] sDay = PaperID.Split(',');

            // Width in inches reserved for each question column.
            float w= 0.36F;
            // Usable text width in inches, so c is the number of columns that fit; e.g. 6.5 / 0.36
            // = 18.05 gives c = 18.
            float x = oWeb.oWordApp.PointsToInches(oWeb.oWordDoc.PageSetup.PageWidth-oWeb.oWordDoc.PageSetup.LeftMargin-oWeb.oWordDoc.PageSetup.RightMargin);
            int c= (int)System.Math.Floor(x/w);
            // Number of grid tables per paper, rounded up: with 40 questions and c = 18, this is 2
            // + 1 = 3 tables.
            int nLoop = PublicVars.RealNumOfQuests / c + (PublicVars.RealNumOfQuests % c > 0 ? 1 : 0);
            Microsoft.Office.Interop.Word.Table tab = null;

            Microsoft.Office.Interop.Word.Range f;
            object DefaultTableBehavior = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            object AutoFitBehavior = Microsoft.Office.Interop.Word.WdAutoFitBehavior.wdAutoFitFixed;

            int numOfQuestPerLine;
            // Index into sDay for the next paper; it is advanced inside the query, so after each
            // pass it equals the count of papers done.
            int k = 0;
            string fileName, saveAs;
            // Running question number, reset per paper so numbering continues across that paper's
            // tables.
            int currRows;
            
            do
            {
                numOfQuestPerLine = 0;
                currRows = 0;

                PrintCommon.NewLine(oWeb.oWordDoc);

                if (PaperID != "")
                {
                    // Rows come back ordered by cautron, so row n holds the answer for question n
                    // + 1 of this shuffled paper.
                    tbl = DbConnect.Select("Select cautron,dapanhv,SWPaperNbr From _SwapInfo Where PaperID=" + PubFuncs.ToGuid(sDay[k++]) + " And SubjectID=" +
                        PublicVars.CurPaperID + " ORDER BY cautron ASC");
                    f = oWeb.oWordDoc.Paragraphs.Last.Range;
                    // Needs at least one swap row for this paper; indexing Rows[0] throws on an
                    // empty result.
                    f.Text = "Mã đề: " + tbl.Rows[0]["SWPaperNbr"].ToString();
                    f.Bold = 1;
                    f.Font.Size = 12;
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }

                // When AnsColored is set, the two option colours are swapped between answer and
                // non-answer cells.
                Microsoft.Office.Interop.Word.WdColor ansColor = PrintCardOption.AnsColored ? PrintCardOption.NotAnswerColor: PrintCardOption.AnswerColor;
                Microsoft.Office.Interop.Word.WdColor notAnsColor = PrintCardOption.AnsColored ? PrintCardOption.AnswerColor : PrintCardOption.NotAnswerColor;

                for (int i = 0; i < nLoop; ++i)
                {
                    // Every table is built full width; surplus columns on the last table are
                    // removed after the loop.
                    numOfQuestPerLine  = c;

                    PrintCommon.NewLine(oWeb.oWordDoc);
                    f = oWeb.oWordDoc.Paragraphs.Last.Range;
                    // One header row plus one row per answer choice, and one label column plus c
                    // question columns.
                    tab = f.Tables.Add(f, PublicVars.NoOfAnswers + 1, numOfQuestPerLine + 1, 
                        ref DefaultTableBehavior, ref AutoFitBehavior);
                    tab.Select();

                    for (int j = 1; j <= numOfQuestPerLine; ++j)
                    {
                        ++currRows;
                        tab.Cell(1, j + 1).Range.Text = currRows.ToString();

                        // Must be bold
                        tab.Cell(1, j + 1).Range.Font.Bold = 1;

                        // Must be center
                        tab.Cell(1, j + 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }

                    // Row header, quest order
                    for (int j = 1; j <= PublicVars.NoOfAnswers; ++j)
                    {
                        // 64 + j yields the letters A, B, C and so on for answer rows 1, 2, 3.
                        tab.Cell(j + 1, 1).Range.Text = ((char)(64 + j)).ToString();

                        // Must be bold
                        tab.Cell(j + 1, 1).Range.Font.Bold = 1;

                        // Must be center
                        tab.Cell(j + 1, 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    }

                    // Cells whose row letter matches dapanhv get ansColor and all other cells get
                    // notAnsColor. For example, 'C' minus 64 is 3, so row 3 of that column is the
                    // answer.
                    if (IsAnswer)
                        for (int j = 1; j <= numOfQuestPerLine; ++j)
                            for (int k1 = 1; k1 <= PublicVars.NoOfAnswers; ++k1)
                                try 
                                {
                                    // On the last table, columns past the real question count
                                    // index beyond tbl's rows. The empty catch leaves those cells
                                    // unshaded, and they are deleted below anyway.
                                    if (k1 != tbl.Rows[i * numOfQuestPerLine + j - 1]["dapanhv"].ToString()[0]-64)
                                        tab.Cell(k1 + 1, j + 1).Range.Shading.BackgroundPatternColor = notAnsColor;
                                    else
                                        tab.Cell(k1 + 1, j + 1).Range.Shading.BackgroundPatternColor = ansColor;
                                }
                                catch { }
                }

                // Only the last table built for this paper is trimmed: for 40 questions and c =
                // 18, 18 − 4 = 14 trailing columns are deleted.
                if (PublicVars.RealNumOfQuests % c > 0)
                    if (tab != null)
                    {
                        for (int j = c - PublicVars.RealNumOfQuests % c; j > 0; --j)
                            tab.Columns[tab.Columns.Count].Delete();
                    }
            
                // Insert Page Break
                if (k < sDay.Length)
                    if (PrintCardOption.BreakPage || (k % 2 == 0))
                        PrintCommon.NewPage(oWeb.oWordDoc);
            }
            while (k < sDay.Length && PaperID != "");

            // Placeholders are replaced in the body first, then in every header and footer.
            GetHFFTVariables(PaperID);
            UpdateHFFTFieldValues(oWeb.oWordDoc.Content);
            PrintHeaderFooter();

            fileName = IsAnswer? "phieudapan.doc" : "phieutraloi.doc";
            saveAs = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + fileName;
            // The document is saved to its template file and that file is copied over any existing
            // output of the same name.
            oWeb.oWordDoc.Save();
            System.IO.File.Copy(oWeb.TemplateFileName, saveAs, true);
            base.LoadContent();
            
            MsgBox.Show("Đã xuất xong file: \n" + saveAs);            
        }

        #region (*) GetHFFTVariables, PrintHeaderFooter, UpdateHFFTFieldValues, ...

        /// <summary>
        /// Loads placeholder values; the parameter shadows the PaperID field and is only tested for
        /// blank, which sets made to "____".
        /// </summary>
        private void GetHFFTVariables(string PaperID)
        {
            mon = PublicVars.CurPaperDescr;
            socau = PublicVars.RealNumOfQuests.ToString();
            socaudinhnghia = PublicVars.NumOfQuests.ToString();

            if (PaperID == "")
            {
                made = "____";
            }

            // Positional OleDb parameter; a null CurPaper is sent as an empty string.
            System.Data.DataTable tbl = DbConnect.Select("Select * From Subject Where SubjectNbr=?",
                new System.Data.OleDb.OleDbParameter("SubjectNbr", (object)PublicVars.CurPaper ?? ""));

            // With no matching subject row, sText, ngay, tgian and tgAmt keep their previous
            // values.
            if (tbl.Rows.Count > 0)
            {
                for (int i = 1; i <= 5; ++i)
                {
                    this.sText[i - 1] = tbl.Rows[0]["text" + i.ToString()].ToString();
                }

                System.Data.DataRow row = tbl.Rows[0];

                if (row["ExecuteDate"] != System.DBNull.Value)
                {
                    System.DateTime dt = (System.DateTime)row["ExecuteDate"];

                    // Day and month are zero-padded to two digits and joined day first with
                    // slashes.
                    this.ngay = dt.Day.ToString().PadLeft(2, '0') + "/" + dt.Month.ToString().PadLeft(2, '0') + "/" + dt.Year.ToString();
                }

                if (row["ExecuteTime"] != System.DBNull.Value)
                {
                    this.tgian = row["ExecuteTime"].ToString();
                }

                if (row["ExecutingTimeAmt"] != System.DBNull.Value)
                {
                    this.tgAmt = row["ExecutingTimeAmt"].ToString();
                }
            }
        }

        /// <summary>
        /// Header and footer stories are not part of Content, so each section's headers and footers
        /// are visited separately.
        /// </summary>
        private void PrintHeaderFooter()
        {
            foreach (Microsoft.Office.Interop.Word.Section sec in this.oWeb.oWordDoc.Sections)
            {
                foreach (Microsoft.Office.Interop.Word.HeaderFooter hd in sec.Headers)
                    this.UpdateHFFTFieldValues(hd.Range);

                foreach (Microsoft.Office.Interop.Word.HeaderFooter fo in sec.Footers)
                    this.UpdateHFFTFieldValues(fo.Range);
            }
        }

        private void UpdateHFFTFieldValues(Microsoft.Office.Interop.Word.Range range)
        {            
            // Blank header or footer ranges are skipped without running any replacement.
            if ((range.Text != null) && range.Text.Trim() != "")
            {
                PrintCommon.FindAndReplaceTextInDocument(range, "{MADE}", this.made);
                PrintCommon.FindAndReplaceTextInDocument(range, "{PAPERDESCR}", this.mon);
                PrintCommon.FindAndReplaceTextInDocument(range, "{EXECDATE}", this.ngay);
                PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIME}", this.tgian);
                PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIMEAMT}", this.tgAmt);
                PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUHOI}", this.socau);
                PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUDUKIEN}", this.socaudinhnghia);
                PrintCommon.FindAndReplaceTextInDocument(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            
                // Replaces the five numbered subject text placeholders from sText.
                for (int i = 1; i <= 5; ++i)
                {
                    PrintCommon.FindAndReplaceTextInDocument(range, "{dethi_text" + i.ToString() + "}", this.sText[i - 1]);
                }
            }
        }

        #endregion

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing )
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Hooks Load to PrintCard_Load so the template opens when the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintCard));
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            // 
            // progressBar
            // 
            this.progressBar.Visible = false;
            // 
            // bnExit
            // 
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.Location = new System.Drawing.Point(562, 16);
            // 
            // bnPrint
            // 
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.Location = new System.Drawing.Point(486, 16);
            // 
            // bnPageSetup
            // 
            this.bnPageSetup.FlatAppearance.BorderSize = 0;
            this.bnPageSetup.Location = new System.Drawing.Point(362, 16);
            // 
            // bnStopPrint
            // 
            this.bnStopPrint.FlatAppearance.BorderSize = 0;
            this.bnStopPrint.Visible = false;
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
            this.images.Images.SetKeyName(33, "check.bmp");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            // 
            // PrintCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintCard";
            this.Text = "McTEST-Lite v2008.09 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.PrintCard_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Control variant of the card grid for a single paper, driven by the Word control's
    /// AfterRunWord event rather than a form load.
    /// </summary>
    public class PrintAnswers_: System.Windows.Forms.Control
    {
        public string PaperID;
        public string TemplateFile;

        #region Used variables
        private string socaudinhnghia;
        /// <summary>
        /// Embedded Word host; its AfterRunWord event triggers LoadContent.
        /// </summary>
        private SelvaRa.WordApp.WordControl oWeb;
        private System.ComponentModel.IContainer components;
        public bool IsAnswer = false;
        private string made = "";
        private string mon = "";
        private string ngay = "";
        private string tgian = "";
        private string tgAmt = "";
        private string socau = "";
        private string[] sText = new string[5];
        #endregion

        public PrintAnswers_()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts Word on the template; LoadContent follows from the AfterRunWord handler.
        /// </summary>
        public void Run()
        {
            oWeb.Navigate(TemplateFile);
        }

        private void oweb_AfterRunWord(object sender, System.EventArgs e)
        {
            LoadContent();
        }

        /// <summary>
        /// Reads the answer list for one paper, fills headers and footers, then appends grid tables
        /// sized to the page and saves.
        /// </summary>
        public void LoadContent()
        {
            object omisssing = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;

            // Get the answer
            System.Data.DataTable tbl = new System.Data.DataTable();

            // Group rows are excluded and the rest ordered by OrderNo, so row n is question n + 1.
            if (PaperID != "")
                tbl = DbConnect.Select("SELECT OrderNo, TheAnswer FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=" + PubFuncs.ToGuid(this.PaperID) +
                    " AND GroupYN<>true ORDER BY OrderNo ASC");

            // Only headers and footers receive placeholder values here; the body is not searched.
            this.GetHFFTVariables(PaperID);
            PrintHeaderFooter();        

            PrintCommon.NewLine(this.oWeb.oWordDoc);

            // Wider columns than PrintCard: 6.5 / 0.4 = 16.25 gives c = 16.
            float w = 0.4F;
            float x = oWeb.oWordApp.PointsToInches(oWeb.oWordDoc.PageSetup.PageWidth-oWeb.oWordDoc.PageSetup.LeftMargin-oWeb.oWordDoc.PageSetup.RightMargin);
            int  c= (int)System.Math.Floor(x/w);
            // The count is rounded up; the last table may be partly filled and is trimmed.
            int nLoop = PublicVars.RealNumOfQuests / c + (PublicVars.RealNumOfQuests % c > 0 ? 1 : 0);
            Microsoft.Office.Interop.Word.Table tab;
            Microsoft.Office.Interop.Word.Range f = oWeb.oWordDoc.Paragraphs.Last.Range;
            object DefaultTableBehavior = Microsoft.Office.Interop.Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            object AutoFitBehavior = null;

            for (int j=0 ; j < nLoop; j++)
            {
                // Each table is added at range f, captured once before the loop.
                tab = f.Tables.Add(f, PublicVars.NoOfAnswers + 1, c + 1, ref DefaultTableBehavior, ref AutoFitBehavior);

                // Column header, quest order
                for (int k = 1; k <= c; ++k)
                {
                    // Each header cell shows its running question number.
                    tab.Cell(1, k + 1).Range.Text = (j * c + k).ToString();

                    // Must be bold
                    tab.Cell(1, k + 1).Range.Font.Bold = 1;

                    // Must be center
                    tab.Cell(1, k + 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }

                // Row header, quest order
                for (int k = 1; k <= PublicVars.NoOfAnswers; ++k)
                {
                    tab.Cell(k + 1, 1).Range.Text = ((char)(64 + k)).ToString();

                    // Must be bold
                    tab.Cell(k + 1, 1).Range.Font.Bold = 1;

                    // Must be center
                    tab.Cell(k + 1, 1).Range.Paragraphs.Format.Alignment = Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter;
                }

                // Only non-answer cells get gray shading; the cell in the row whose number equals
                // TheAnswer stays plain. The bounds test skips columns past the last question.
                if (IsAnswer)
                    for (int k = 1; k <= c; ++k)
                        for (int u = 1; u <= PublicVars.NoOfAnswers; ++u)
                            if (j * c + k - 1 < tbl.Rows.Count && u != (int)tbl.Rows[j * c + k - 1]["TheAnswer"])
                                tab.Cell(u + 1, k + 1).Range.Shading.BackgroundPatternColor = Microsoft.Office.Interop.Word.WdColor.wdColorGray05;

                // Only the final table drops its surplus columns, e.g. 40 questions with c = 16
                // removes 16 − 8 = 8.
                if (j == nLoop - 1 && PublicVars.RealNumOfQuests % c > 0)
                    for (int k = c - PublicVars.RealNumOfQuests % c; k > 0; --k)
                        tab.Columns[tab.Columns.Count].Delete();
            }

            string fileName;
            string saveAs;

            // The answer version's name includes made, so answer files for different papers do not
            // overwrite each other.
            fileName = IsAnswer? "phieudapan_" + this.made + ".doc" : "phieutraloi.doc";

            saveAs = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + fileName;
            oWeb.oWordDoc.Save();
            System.IO.File.Copy(oWeb.TemplateFileName, saveAs, true);
        }

        /// <summary>
        /// Reads paper info, then subject texts; when no paper row matches, made, the counts and
        /// the time fields keep their earlier values.
        /// </summary>
        private void GetHFFTVariables(string PaperID)
        {
            System.Data.DataTable tbl = DbConnect.Select("Select * From vEPaperInfoAll Where PaperID=" + PubFuncs.ToGuid(PaperID));

            if (tbl.Rows.Count != 0)
            {
                System.Data.DataRow row = tbl.Rows[0];

                made = row["PaperNbr"].ToString();
                mon = PublicVars.CurPaperDescr;
                socau = PublicVars.RealNumOfQuests.ToString();
                socaudinhnghia = PublicVars.NumOfQuests.ToString();

                if (row["ExecuteDate"] != System.DBNull.Value)
                {
                    System.DateTime dt = (System.DateTime)row["ExecuteDate"];

                    this.ngay = dt.Day.ToString().PadLeft(2, '0') + "/" + dt.Month.ToString().PadLeft(2, '0') + "/" + dt.Year.ToString();
                }

                if (row["ExecuteTime"] != System.DBNull.Value)
                {
                    this.tgian = row["ExecuteTime"].ToString();
                }

                if (row["ExecutingTimeAmt"] != System.DBNull.Value)
                {
                    this.tgAmt = row["ExecutingTimeAmt"].ToString();
                }
            }

            // Positional OleDb parameter; a null CurPaper is sent as an empty string.
            tbl = DbConnect.Select("Select * From Subject Where SubjectNbr=?",
                new System.Data.OleDb.OleDbParameter("SubjectNbr", (object)PublicVars.CurPaper ?? ""));

            if (tbl.Rows.Count > 0)
            {
                for (int i = 1; i <= 5; ++i)
                {
                    this.sText[i - 1] = tbl.Rows[0]["text" + i.ToString()].ToString();
                }
            }
        }

        private void PrintHeaderFooter()
        {
            foreach (Microsoft.Office.Interop.Word.Section sec in this.oWeb.oWordDoc.Sections)
            {
                foreach (Microsoft.Office.Interop.Word.HeaderFooter hd in sec.Headers)
                    this.UpdateHFFTFieldValues(hd.Range);

                foreach (Microsoft.Office.Interop.Word.HeaderFooter fo in sec.Footers)
                    this.UpdateHFFTFieldValues(fo.Range);
            }
        }

        /// <summary>
        /// Unlike PrintCard, this version runs every replacement even on empty ranges.
        /// </summary>
        private void UpdateHFFTFieldValues(Microsoft.Office.Interop.Word.Range range)
        {
            PrintCommon.FindAndReplaceTextInDocument(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            PrintCommon.FindAndReplaceTextInDocument(range, "{MADE}", this.made);
            PrintCommon.FindAndReplaceTextInDocument(range, "{PAPERDESCR}", this.mon);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECDATE}", this.ngay);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIME}", this.tgian);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIMEAMT}", this.tgAmt);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUHOI}", this.socau);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUDUKIEN}", this.socaudinhnghia);
            
            for (int i = 1; i <= 5; ++i)
            {
                PrintCommon.FindAndReplaceTextInDocument(range, "{dethi_text" + i.ToString() + "}", this.sText[i - 1]);
            }
        }

        /// <summary>
        /// Creates the Word host and subscribes AfterRunWord, which is what drives LoadContent
        /// after Run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oWeb = new SelvaRa.WordApp.WordControl(this.components);
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Location = new System.Drawing.Point(0, 0);
            this.oWeb.Name = "oWeb";
            this.oWeb.Size = new System.Drawing.Size(440, 336);
            this.oWeb.TabIndex = 0;
            this.oWeb.AfterRunWord += new System.EventHandler(this.oweb_AfterRunWord);
            // 
            // PrintAnswers
            // 
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Form that prints selected question nodes, optionally with their info block and a page break
    /// after each, and saves a copy when the question source is the main connection.
    /// </summary>
    public class PrintBank: PrintForm
    {
        #region (*) Variables
        /// <summary>
        /// When true, each question is preceded by its info block and a bold heading.
        /// </summary>
        public bool printDetail	= true;
        /// <summary>
        /// Page breaks after questions are inserted only when printDetail is also true.
        /// </summary>
        public bool printNewPage = true;
        /// <summary>
        /// Nodes printed in order; the progress bar divides by its length.
        /// </summary>
        public QuestionNode[] list = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region (**) Windows Form's events
        public PrintBank()
        {
            InitializeComponent();
        }

        private void PrintBank_Load(object sender, System.EventArgs e)
        {
            // StartWait and StopWait bracket the navigation to the template.
            Program.StartWait(this);

            this.Text = PubFuncs.FormatText("In Đề Thi Gốc");
            oWeb.Navigate("");

            Program.StopWait();
        }
        #endregion

        #region (**) Overrided functions: LoadContent
        /// <summary>
        /// Writes a heading, then each question fetched by id through ToolTipProvider.conn,
        /// updating the progress bar per question.
        /// </summary>
        public override void LoadContent()
        {           
            try
            {
                // Failure to bring Word to the front is ignored.
                oWeb.oWordApp.Activate();
            }
            catch {}

            // Assigning Content.Text replaces anything already in the document with the two
            // heading lines.
            this.oWeb.oWordDoc.Content.Text = "Kỳ thi: " + PublicVars.CurExamDescr.ToUpper() + "\nMôn thi: " + PublicVars.CurPaperDescr.ToUpper() + "\n\n\n";
            int i = 1;
            // Set to 1 when the tooltip connection is the main one; passed as the mode to the
            // multi-part printer and plus one to the single printer.
            int shorMode = 0;

            string q_template = "Select * From Question Where QuestionID={0} ";            

            // On the main connection the lookup is also restricted to the current subject.
            if (ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                q_template += "And SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID);
                shorMode = 1;
            }

            foreach (QuestionNode qn in list)
            {
                if (printDetail)
                {
                    // Nodes with children use the M_ printers and nodes without use the S_
                    // printers.
                    if (qn.NoOfChildren > 0)
                        PrintCommon.M_PrintQuestionInfo(oWeb.oWordDoc, qn.Id);
                    else
                        PrintCommon.S_PrintQuestionInfo(oWeb.oWordDoc, qn.Id);

                    PrintCommon.NewLine(oWeb.oWordDoc);

                    Microsoft.Office.Interop.Word.Range r = oWeb.oWordDoc.Paragraphs.Last.Range;
                    r.Text = "Nội dung câu hỏi";
                    r.Font.Bold = 1;
                    
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }

                // Placeholder replacement via Replace instead of string.Format; Rows[0] needs the
                // question to exist on the chosen connection.
                System.Data.DataRow q = DbConnect.Select(q_template.Replace("{0}", PubFuncs.ToGuid(qn.Id)), ToolTipProvider.conn).Rows[0];

                if (qn.NoOfChildren > 0)
                    PrintCommon.M_PrintExamQuest(oWeb.oWordDoc, q, 0, true, shorMode);
                else
                {
                    PrintCommon.S_PrintExamQuest(oWeb.oWordDoc, q, 0, true, shorMode + 1);
                }

                // Two blank lines are added after nodes marked SkipAnswers.
                if (qn.SkipAnswers)
                {
                    PrintCommon.NewLine(oWeb.oWordDoc);
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }

                if (printDetail && printNewPage)
                {
                    PrintCommon.NewLine(oWeb.oWordDoc);

                    object break_type = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                    Microsoft.Office.Interop.Word.Range r = oWeb.oWordDoc.Paragraphs.Last.Range;
                    r.InsertBreak(ref break_type);
                }           

                try
                {
                    // i counts from 1, so the third of 8 questions gives 300 / 8 = 37.5, rounded
                    // to 38; the empty catch ignores out-of-range values.
                    progressBar.Value = (int)System.Math.Round(((float)i++ * 100) / (float)list.Length);
                }
                catch { }
            }

            // The bar is reset and the stop button disabled before the base class finishes.
            progressBar.Value = 0;
            this.bnStopPrint.Enabled = false;

            base.LoadContent();

            // A saved copy is written only when questions came from the main connection, matching
            // the shorMode test above.
            if (ToolTipProvider.conn.Equals(DbConnect.Connection))
            {
                string saveAs = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_DEGOC.doc";

                oWeb.oWordDoc.Save();
                System.IO.File.Copy(oWeb.TemplateFileName, saveAs, true);

                MsgBox.Show("Đã lưu đề thi gốc vào " + saveAs);
            }
        }
        #endregion

        /// <summary>
        /// Disposes designer components before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing )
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Hooks Load to PrintBank_Load, which opens the document before content is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);

            // 
            // PrintBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintBank";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.PrintBank_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
