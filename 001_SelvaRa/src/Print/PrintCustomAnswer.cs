/*
 * Builds a Word print preview of the custom answers for one or more papers. On load, the form
 * fills its Word host oWeb either from a template stored in PrintTemplate or from the
 * QPrintPreview.doc file. LoadContent then runs once for each entry in PaperIDs. For each paper it
 * reads the paper's details into fields through GetHFFTVariables, substitutes them into the
 * template's headers and footers, and writes a heading block, the numbered custom answers and a
 * footing block. The caller sets PaperIDs, and optionally HeaderID, FooterID, TemplateID and
 * StdPaper, before content is loaded.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.IO;
using SelvaRa.WordApp;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using WordPrintRc;
using Word = Microsoft.Office.Interop.Word;
using SelvaRa.Question;

namespace SelvaRa.Print
{
    public class PrintCustomAnswer:PrintForm
    {
        /// <summary>
        /// HFFT row id for the block written before each paper's answers; it is compared against ""
        /// and then passed to Convert.ToInt32, so it must be empty or numeric.
        /// </summary>
        public string HeaderID;
        public string FooterID;
        /// <summary>
        /// Must be set to a non-null array before LoadContent runs, because the loop reads
        /// PaperIDs.Length directly; each entry is parsed with Convert.ToInt32.
        /// </summary>
        public string[] PaperIDs = null;
        /// <summary>
        /// An empty value makes the Load handler navigate to TemplateFile instead of reading a
        /// stored template.
        /// </summary>
        public string TemplateID = "";
        /// <summary>
        /// An empty value selects the SamplePaperQuestion query; otherwise the paper content comes
        /// from vEPrintPaperContent and sText is read from StdPaper.
        /// </summary>
        public string StdPaper = "";
        /// <summary>
        /// made through socau are filled per paper by GetHFFTVariables and consumed only by
        /// UpdateHFFTFieldValues, so GetHFFTVariables must run first.
        /// </summary>
        string made = "";
        string mon = "";
        string ngay = "";
        string tgian = "";
        string tgAmt = "";
        string socau = "";
        string[] eText = new string[5];
        /// <summary>
        /// Five slots that UpdateHFFTFieldValues substitutes for {dethi_text1} through
        /// {dethi_text5}.
        /// </summary>
        string[] sText = new string[5];
        private System.ComponentModel.IContainer components = null;

        #region constructor

        public PrintCustomAnswer()
        {
            InitializeComponent();
            // Set after InitializeComponent so that the Load handler sees this file name when no
            // TemplateID is given.
            TemplateFile = "QPrintPreview.doc";
        }

        private void PrintCustomAnswer_Load(object sender, EventArgs e)
        {
            this.Text = PubFuncs.FormatText(this.Text);
            if (!string.IsNullOrEmpty(TemplateID))
            {
                DataTable dt = DbConnect.Select("SELECT Content FROM PrintTemplate WHERE TemplateID=?",
                    new OleDbParameter[] { new OleDbParameter("@TemplateID", Convert.ToInt32(TemplateID)) });
                if (dt.Rows.Count>0)
                {
                    try
                    {
                        // The Content column is read as raw document bytes and written to
                        // Temp\tmp.doc under CurDir, because LoadDocument takes a file path rather
                        // than bytes.
                        byte[] templatedata = (byte[])dt.Rows[0][0];
                        FileStream fs = new FileStream(PublicVars.CurDir + "\\Temp\\tmp.doc", FileMode.Create);
                        fs.Write(templatedata, 0, templatedata.Length);
                        string fileName = fs.Name;
                        // The stream is closed before LoadDocument so that the file is fully
                        // written and released when Word opens it.
                        fs.Close();
                        oWeb.LoadDocument(fileName);
                    }
                    catch { }
                }
            }
            else
            {
                oWeb.Navigate(TemplateFile);
            }
        }

        #endregion constructor

        #region manipulate html of printing window

        public override void LoadContent()
        {
            object oPageBreak = Word.WdBreakType.wdPageBreak;
            string PaperID;

            // Each pass appends one paper to the same Word document; the state from
            // GetHFFTVariables carries over between passes.
            for (int i = 0; i < PaperIDs.Length; i++)
            {
                PaperID = PaperIDs[i];
                GetHFFTVariables(PaperID);
                
                PrintHeaderFooter();
                PrintHeadingFooting(true);

                DataTable dtPrint;
                if (StdPaper!="")
                {
                    // The first lookup uses the loop's PaperID. It
                    // falls back to the sample paper linked through StdPaper only when that
                    // returns no rows.
                    dtPrint = DbConnect.Select("Select Q.CustomAnswer, sp.OrderNo From vEPrintPaperContent sp, Question Q "
                        + "Where PaperID=? And Q.QuestionID=sp.QuestionID And Q.GroupYN<>true And Q.ChildYN<>true Order By OrderNo",
                        new OleDbParameter[] { new OleDbParameter("@PaperID", Convert.ToInt32(PaperID)) });
                    if (dtPrint.Rows.Count == 0)
                    {
                        // This fallback is also parameterized with the loop's PaperID: it matches
                        // std.PaperID and reads the questions of the paper named in
                        // std.SamplePaperID.
                        dtPrint = DbConnect.Select("Select Q.CustomAnswer, sp.OrderNo From vEPrintPaperContent sp, Question Q, StdPaper std "
                            + "Where Q.QuestionID=sp.QuestionID And Q.GroupYN<>true And Q.ChildYN<>true And std.SamplePaperID=sp.PaperID And std.PaperID=? Order By OrderNo",
                            new OleDbParameter[] { new OleDbParameter("@PaperID", Convert.ToInt32(PaperID)) });
                    }
                }
                else
                {
                    dtPrint = DbConnect.Select("Select Q.CustomAnswer, sp.OrderNo From SamplePaperQuestion sp, Question Q "
                        + "Where PaperID=? And Q.QuestionID=sp.QuestionID And Q.GroupYN<>true And Q.ChildYN<>true Order By OrderNo",
                        new OleDbParameter[] { new OleDbParameter("@PaperID", Convert.ToInt32(PaperID)) });
                }

                #region Lay du lieu

                // **** See if this sample paper has custom answer ****
                ArrayList al = CustomAnswer.HasCustomAnswer(dtPrint);
                int orderNo = 0;
                DataRow dr;
                // Each item is cast to DataRow and read for OrderNo and CustomAnswer, so
                // HasCustomAnswer must return rows from dtPrint carrying both columns.
                foreach (Object obj in al)
                {
                    // Starts a fresh last paragraph so that the label below replaces only its own
                    // paragraph's text.
                    PrintCommon.NewLine(oWeb.oWordDoc);

                    dr = (DataRow)obj;
                    // Integer division keeps only the hundreds, so an OrderNo of 300 or 350 both
                    // print as question 3.
                    orderNo = (int)dr["OrderNo"] / 100;

                    // **** TEXT OF EACH QUESTION ****
                    oWeb.oWordDoc.Paragraphs.Last.Range.Text = "Câu " + orderNo.ToString() + ":";
                    oWeb.oWordDoc.Paragraphs.Last.Range.Font.Bold = 1;
                    
                    // A separate paragraph receives the answer, so the bold setting on the label
                    // does not carry into it.
                    PrintCommon.NewLine(oWeb.oWordDoc);

                    WordCommon.WriteToWord(oWeb.oWordDoc.Paragraphs.Last.Range, dr["CustomAnswer"]);
                }

                #endregion Lay du lieu
                #region Tiep tuc.

                // The footing is written after all of this paper's answers and before any page
                // break.
                PrintCommon.NewLine(oWeb.oWordDoc);
                PrintHeadingFooting(false);

                // **** PAGE BREAK ****
                if (i < PaperIDs.Length - 1)
                {
                    PrintCommon.NewLine(oWeb.oWordDoc);
                    oWeb.oWordDoc.Paragraphs.Last.Range.InsertBreak(ref oPageBreak);
                    PrintCommon.NewLine(oWeb.oWordDoc);
                }
                #endregion
            }

            // Called once, after every paper has been appended.
            base.LoadContent();
        }

        private void GetHFFTVariables(string PaperID)
        {
            DataTable dt = DbConnect.Select("Select * From vEPaperInfoAll Where PaperID=?",
                new OleDbParameter[] { new OleDbParameter("@PaperID", Convert.ToInt32(PaperID)) });
            // Each field is overwritten only when its column has a value, so a null ExecuteDate,
            // ExecuteTime or ExecutingTimeAmt leaves the value read for the previous paper in the
            // loop.
            if (dt.Rows.Count != 0)
            {
                DataRow dr = dt.Rows[0];
                made = dr["PaperNbr"].ToString();
                mon = dr["Descr"].ToString();
                socau = dr["NoOfQuestions"].ToString();
                if (dr["ExecuteDate"] != DBNull.Value) ngay = PubFuncs.DateToStr(dr["ExecuteDate"]);
                if (dr["ExecuteTime"] != DBNull.Value)
                {
                    DateTime temp = (DateTime)dr["ExecuteTime"];
                    // For example, 8:30 gives "8 giờ 30 phút", and 9:00 gives "9 giờ " with no
                    // minutes part.
                    tgian = temp.Hour.ToString() + " giờ ";
                    if (temp.Minute > 0) tgian += temp.Minute.ToString() + " phút";
                }
                if (dr["ExecutingTimeAmt"] != DBNull.Value) tgAmt = dr["ExecutingTimeAmt"].ToString();
            }
            if (StdPaper != "")
            {
                DataTable dtPaper = DbConnect.Select("Select * From StdPaper Where PaperID=?",
                    new OleDbParameter[] { new OleDbParameter("@PaperID", Convert.ToInt32(StdPaper)) });
                if (dtPaper.Rows.Count > 0)
                    for (int j = 1; j <= 5; j++)
                    {
                        // Columns text1 to text5 map to sText[0] to sText[4].
                        sText[j - 1] = dtPaper.Rows[0]["text" + j.ToString()].ToString();
                    }
            }
        }

        private void PrintHeaderFooter()
        {
            // Substitutes the current paper's values into every header and footer of every section
            // in the document.
            foreach (Word.Section sec in oWeb.oWordDoc.Sections)
            {
                foreach (Word.HeaderFooter hf in sec.Headers)
                    UpdateHFFTFieldValues(hf.Range);

                foreach (Word.HeaderFooter hf in sec.Footers)
                    UpdateHFFTFieldValues(hf.Range);
            }
        }

        private void ReNewPageNumber()
        {
            foreach (Word.Section sec in oWeb.oWordDoc.Sections)
            {
                foreach (Word.HeaderFooter hf in sec.Headers)
                    hf.PageNumbers.StartingNumber = 1;

                foreach (Word.HeaderFooter hf in sec.Footers)
                    hf.PageNumbers.StartingNumber = 1;
            }
        }

        ///<summary>An internal function of the PrintHeadingFooting()</summary>
        private void UpdateHFFTFieldValues(Word.Range range)
        {
            // Each placeholder is replaced through FindAndReplaceTextInDocument within the given
            // range only, using the values last set by GetHFFTVariables.
            PrintCommon.FindAndReplaceTextInDocument(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            PrintCommon.FindAndReplaceTextInDocument(range, "{MADE}", made);
            PrintCommon.FindAndReplaceTextInDocument(range, "{PAPERDESCR}", mon);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECDATE}", ngay);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIME}", tgian);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIMEAMT}", tgAmt);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUHOI}", socau);
            for (int i = 1; i <= 5; i++)
            {
                PrintCommon.FindAndReplaceTextInDocument(range, "{kythi_text" + i.ToString() + "}", eText[i-1]);
                PrintCommon.FindAndReplaceTextInDocument(range, "{dethi_text" + i.ToString() + "}", sText[i - 1]);
            }
        }

        /// <summary>
        /// With header true, this writes the HeaderID block; with false, it writes the FooterID
        /// block. Nothing is written when the chosen id is empty.
        /// </summary>
        private void PrintHeadingFooting(bool header)
        {
            string id =  header ? HeaderID : FooterID;
            if (id != "")
            {
                // This lookup passes DbConnect.CnMain explicitly, unlike the other queries in this
                // class.
                DataTable dt = DbConnect.Select("Select * From HFFT Where HFFTID=?", DbConnect.CnMain,
                    new OleDbParameter[] { new OleDbParameter("@HFFTID", Convert.ToInt32(id)) });
                if (dt.Rows.Count > 0)
                {
                    // The block is written into the current last paragraph, so placeholder
                    // replacement is limited to the newly written content.
                    Word.Range range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    WordCommon.WriteToWord(range, dt.Rows[0]["Content"]);
                    UpdateHFFTFieldValues(range);
                }
                
                //UpdateHFFTFieldValues cho doi tuong wordart
                foreach (Word.Shape oshape in oWeb.oWordDoc.Shapes)
                {
                    try
                    {
                        UpdateHFFTFieldValues(oshape.TextFrame.TextRange);
                    }
                    catch { }
                }
            }
        }

        #endregion manipulate html of printing window_

        /// <summary>
        /// Releases the designer container before the base form disposes of the inherited controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that repositions and retitles the controls inherited from PrintForm and
        /// hooks the Load event; without that hook, PrintCustomAnswer_Load and its template loading
        /// would never run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintCustomAnswer));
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
            // bnPrint
            // 
            this.bnPrint.FlatAppearance.BorderSize = 0;
            this.bnPrint.Location = new System.Drawing.Point(424, 17);
            // 
            // bnPageSetup
            // 
            this.bnPageSetup.FlatAppearance.BorderSize = 0;
            this.bnPageSetup.Location = new System.Drawing.Point(315, 17);
            // 
            // bnStopPrint
            // 
            this.bnStopPrint.FlatAppearance.BorderSize = 0;
            // 
            // bnExit
            // 
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.Location = new System.Drawing.Point(562, 16);
            // 
            // shadow
            // 
            this.shadow.Text = "In Đáp Án Các Câu Hỏi Tự Luận";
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
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Text = "In Đáp Án Các Câu Hỏi Tự Luận";
            // 
            // PrintCustomAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintCustomAnswer";
            this.Text = "In Đề Thi";
            this.Load += new System.EventHandler(this.PrintCustomAnswer_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
