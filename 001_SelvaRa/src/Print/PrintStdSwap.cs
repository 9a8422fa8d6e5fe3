/*
 * Prints exam papers group by group into a Word document and saves each one as a Word file or, in
 * web mode, as a web archive. LoadContent loops over PaperIDs: GetHFFTVariables loads the paper's
 * values, and PrintHeaderFooter and PrintHeadingFooting put them into brace placeholders. The
 * questions then print and the document is saved under ExamDir or to a temp .mht file. Web mode
 * handles only the first paper; when the form closes, that archive and the GetAnswers string are
 * stored for it. SwapOrStd picks the query view and file name, so it must be set before the form
 * loads.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Utilities;
using SelvaRa.Question;
using System.Text.RegularExpressions;

using Microsoft.Office.Interop.Word;
using SelvaRa.WordApp;
using DocHelper;

namespace SelvaRa.Print
{
    public class PrintStdSwap : SelvaRa.Print.PrintForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read from the Subject row on load. A database null reads as an empty string, and an
        /// empty value skips the matching heading or footing block.
        /// </summary>
        private string HeaderID;
        private string FooterID;
        /// <summary>
        /// When set, names a PrintTemplate row whose stored document is loaded instead of the
        /// default template.
        /// </summary>
        private string TemplateID;

        /// <summary>
        /// Printed in order. Web mode uses only the first entry, which must parse as a Guid when
        /// the form closes.
        /// </summary>
        public string[] PaperIDs;
        /// <summary>
        /// Compared with "Swap" for the title and file name, and pasted into the view name
        /// v{SwapOrStd}QuestionGroup.
        /// </summary>
        public string SwapOrStd;

        #region Variables

        /// <summary>
        /// Radio-input marker as it appears in quoted-printable web-archive text, where =3D encodes
        /// an equals sign. GetFirstAnswers and UpdateHTML search for it followed by an option
        /// letter.
        /// </summary>
        private const string optionCode = "<INPUT TYPE=3D\"RADIO\">";
        public bool ForWeb = false;
        /// <summary>
        /// These values are filled by GetHFFTVariables and substituted into the brace placeholders
        /// by UpdateHFFTFieldValues.
        /// </summary>
        private string made = "";
        private string mon = "";
        private string ngay = "";
        private string tgian = "";
        private string tgAmt = "";
        private string socau = "";
        private string socaudinhnghia;
        /// <summary>
        /// Set only when web output is saved; PrintStdSwap_FormClosed treats an empty path as
        /// nothing to store.
        /// </summary>
        private string path = "";
        
        /// <summary>
        /// Holds Subject columns text1 to text5 for the {dethi_text1} to {dethi_text5}
        /// placeholders.
        /// </summary>
        private string[] sText = new string[5];
        #endregion

        #region Initialize & Close

        public PrintStdSwap()
        {
            InitializeComponent();
            TemplateFile = @"QPrintPreview.doc";
        }

        private void PrintStdSwap_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            this.Text = PubFuncs.FormatText("In Đề Thi " + (SwapOrStd == "Swap" ? "Hoán Vị" : "Chuẩn"));

            // Reads Rows[0] directly, so a Subject row for PublicVars.CurPaperID must exist.
            DataTable tmp = DbConnect.Select("Select * From Subject Where SubjectID=" + PublicVars.CurPaperID);
            TemplateID = tmp.Rows[0]["TemplateID"].ToString();
            HeaderID = tmp.Rows[0]["HeaderID"].ToString();
            FooterID = tmp.Rows[0]["FooterID"].ToString();
            if (!string.IsNullOrEmpty(TemplateID))
            {
                // The stored bytes are written to Temp\tmp.doc under CurDir and loaded from there;
                // any failure is swallowed. If the id is set but no row is found, neither branch
                // loads a document.
                tmp = DbConnect.Select("SELECT Content FROM PrintTemplate WHERE TemplateID=" + PubFuncs.ToGuid(TemplateID), DbConnect.CnMain);
                if (tmp.Rows.Count > 0)
                {
                    try
                    {
                        byte[] content = (byte[])tmp.Rows[0][0];
                        FileStream fs = new FileStream(PublicVars.CurDir + "\\Temp\\tmp.doc", System.IO.FileMode.Create);
                        fs.Write(content, 0, content.Length);
                        string fileName = fs.Name;
                        fs.Close();
                        oWeb.LoadDocument(fileName);
                    }
                    catch{}
                }
            }
            else
            {
                // Default template, used when the subject names none.
                oWeb.Navigate(TemplateFile);
            }            
            Program.StopWait();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintStdSwap));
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
            // PrintStdSwap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintStdSwap";
            this.ShowInTaskbar = true;
            this.Text = "McTEST-Lite v2010.01 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintStdSwap_FormClosed);
            this.Load += new System.EventHandler(this.PrintStdSwap_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region WEB Print
        /// <summary>
        /// Inserts a four-row, two-column table at range, with labels in column 1 and bold values
        /// in column 2, then adds a new line. Only web mode calls it, and that mode handles just
        /// one paper, so PaperIDs[0] is the paper shown.
        /// </summary>
        private void PrintWebHeader(Range range)
        {
            object notused = null;            
            object autofit = WdAutoFitBehavior.wdAutoFitContent;
            Table tbl = range.Tables.Add(range, 4, 2, ref notused, ref autofit);

            tbl.Cell(1, 1).Range.Text = "MÃ MÔN";
            tbl.Cell(1, 2).Range.Text = PublicVars.CurPaper;
            tbl.Cell(1, 2).Range.Font.Bold = 1;
            tbl.Cell(2, 1).Range.Text = "TÊN MÔN";
            tbl.Cell(2, 2).Range.Text = PublicVars.CurPaperDescr;                    
            tbl.Cell(2, 2).Range.Font.Bold = 1;
            tbl.Cell(3, 1).Range.Text = "MÃ ĐỀ";
            tbl.Cell(3, 2).Range.Text = PaperIDs[0];            
            tbl.Cell(3, 2).Range.Font.Bold = 1;
            tbl.Cell(4, 1).Range.Text = "SỐ CÂU HỎI";
            tbl.Cell(4, 2).Range.Text = socau.ToString();            
            tbl.Cell(4, 2).Range.Font.Bold = 1;
            PrintCommon.NewLine(range.Document);
        }

        /// <summary>
        /// Save web page as doc page
        /// </summary>
        private void SaveHTML(Microsoft.Office.Interop.Word.Document doc, object filename)
        {
            // Saves doc as a single-file web archive in US-ASCII with embedded TrueType fonts; any
            // save error is ignored.
            object notused = Type.Missing;
            object SaveFormat = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatWebArchive;
            object MaintainCompatibility = false;
            object AddtoMRU = true;
            object LockComments = false;
            object ReadOnlyRecommended = false;
            object EmbedTrueTypeFonts = true;
            object SaveNativePictureFormat = true;
            object SaveFormsData = false;
            object Encoding = Microsoft.Office.Core.MsoEncoding.msoEncodingUSASCII;
            object InsertLineBreaks = false;
            object AllowSubstitutions = false;
            object LineEnding = Microsoft.Office.Interop.Word.WdLineEndingType.wdCRLF;
            object AddBiDiMarks = false;
            try
            {
                doc.SaveAs(ref filename, ref SaveFormat, ref MaintainCompatibility, ref notused, ref AddtoMRU, ref notused, ref LockComments, ref ReadOnlyRecommended,
                      ref EmbedTrueTypeFonts, ref SaveNativePictureFormat, ref SaveFormsData, ref Encoding, ref InsertLineBreaks, ref AllowSubstitutions,
                      ref LineEnding, ref AddBiDiMarks);
            }
            catch {}
        }

        private int[] GetFirstAnswers(string html)
        {
            // One slot per question, so socau must parse as a 16-bit integer. Each search starts
            // one past the previous hit, so pos holds the offsets of successive "A" options in
            // document order. If a marker is missing, IndexOf gives -1 and the next search
            // restarts at 0.
            int[] pos = new int[(int)Convert.ToInt16(socau)];
            int begin = 0;
            for (int i = 0; i < pos.Length; i++)
            {
                pos[i] = html.IndexOf(optionCode + "A.", begin);
                begin = pos[i] + 1;                
            }
            return pos;
        }

        private string UpdateHTML(string htmlString)
        {
            string output = htmlString;       
            int[] pos = GetFirstAnswers(output);
            Regex reg = null;
            string opt = "";
            // Questions are handled last to first. Each replacement lengthens the string only from
            // its own position onward, so working backwards keeps the offsets in pos valid for the
            // earlier questions still to be done.
            for (int notused = pos.Length; notused > 0; notused--)
            {
                for (int j = 1; j <= 5; j++)
                {
                    opt = QUtils.ChangeToABC(j);
                    reg = new Regex(optionCode + opt);
                    // Replaces only the first marker for this letter at or after the question's
                    // first "A". Example: for question 2, whose "A" marker starts at offset 500,
                    // the first marker plus "B" found from 500 becomes NAME="Q2" VALUE="B".
                    output = reg.Replace(output, "<INPUT TYPE=3D\"RADIO\" NAME=\"Q" + notused + "\" VALUE=\"" + opt + "\">" + opt, 1, pos[notused - 1]);
                }
            }
            return output;
        }

        /// <summary>
        /// Builds one letter per _SwapInfo row of the first paper, in Cautron order. Each letter is
        /// A to D when dapan equals troncl1 to troncl4, and E otherwise. Example: rows matching
        /// troncl3 and then troncl1 give "CA". PrintStdSwap_FormClosed stores the result.
        /// </summary>
        private string GetAnswers()
        {            
            DataTable dtb = DbConnect.Select("Select * From _SwapInfo Where PaperID=" + PubFuncs.ToGuid(PaperIDs[0]) +
                                             " And SubjectID=" + PubFuncs.ToGuid(PublicVars.CurPaperID) + " Order By Cautron ");
            string res = "";
            foreach (DataRow row in dtb.Rows)
            {
                if (row["dapan"].Equals(row["troncl1"]))
                    res += "A";
                else if (row["dapan"].Equals(row["troncl2"]))
                    res += "B";
                else if (row["dapan"].Equals(row["troncl3"]))
                    res += "C";
                else if (row["dapan"].Equals(row["troncl4"]))
                    res += "D";
                else
                    res += "E";
            }
            return res;
        }
        #endregion
        #region Priting Procedures

        public override void LoadContent()
		{
            try
            {
                // Failures to bring Word to the front are ignored.
                oWeb.oWordApp.Activate();
            }
            catch{}

            string strPaperID;

            for (int i = 0; i < PaperIDs.Length; i++)
            {
                // The body is cleared at the start of each paper, so content from the previous
                // paper does not carry over.
                this.oWeb.oWordDoc.Content.Text = "";
                strPaperID = PaperIDs[i];                        
                GetHFFTVariables(strPaperID);
                
                // Word output fills the placeholders in the template's headers and footers and
                // adds the heading block. Web output only gets the table from PrintWebHeader.
                if (!ForWeb)
                {                    
                    PrintHeaderFooter();
                    PrintHeadingFooting(true);
                }
                WordCommon.TrimRange(oWeb.oWordDoc.Content);
                if (ForWeb)
                {
                    PrintWebHeader(this.oWeb.oWordDoc.Content);                                        
                }  
            
                //Print Question Group in Question Group
                DataTable UsingID = DbConnect.Select("Select GroupNo, PaperID From (Select Top 100000 OrderNo, GroupNo, PaperID From v" + SwapOrStd + "QuestionGroup Where PaperID=" + PubFuncs.ToGuid(strPaperID)+" Order by OrderNo) as a");                
                
                // Removes adjacent rows with the same GroupNo but keeps separate runs. Example:
                // 1,1,2,2,1 becomes 1,2,1. A GroupNo that cannot be converted clears the whole
                // list.
                if (UsingID.Rows.Count > 1)
                {
                    try
                    {
                        int last = Convert.ToInt16(UsingID.Rows[0][0]);
                        for (int j = 1; j < UsingID.Rows.Count; )
                        {
                            int cur = Convert.ToInt16(UsingID.Rows[j][0]);
                            if (last == cur)
                                UsingID.Rows.Remove(UsingID.Rows[j]);
                            else
                            {
                                last = Convert.ToInt16(UsingID.Rows[j][0]);
                                j++;
                            }
                        }
                    }
                    catch
                    {
                        UsingID.Rows.Clear();
                    }
                }

                // With one group or none, grouping is dropped. The loop below then runs once with
                // GroupIDIndex empty and prints every non-child question without a group heading.
                if (UsingID.Rows.Count <= 1)
                {
                    UsingID.Rows.Clear();
                }

                // Print Group
                DataTable tbNo = DbConnect.Select("Select count(QuestionID) From " + PublicVars.EPrintPaperContent + " Where PaperID=" + PubFuncs.ToGuid(strPaperID) + " And GroupYN<>True"); // Lay tong so noi dung cau hoi
                // lcd is the progress-bar denominator: the count of content rows that are not
                // groups.
                int lcd = (int)tbNo.Rows[0][0];
                string GroupIDIndex = "";
                int i1 = 0;

                PrintCommon.NewLine(oWeb.oWordDoc);
                int NumQuest = 0;
                do
                {
                    if (UsingID.Rows.Count > 0)
                    {
                        // GroupIDIndex is set only from the list, so with an empty list it stays
                        // empty and the body runs once.
                        GroupIDIndex = UsingID.Rows[i1++]["GroupNo"].ToString();
                    }
                    // Print Group quest

                    if (GroupIDIndex != "")
                    {
                        tbNo = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=" + PubFuncs.ToGuid(strPaperID) + " AND ChildYN<>true AND QuestionID in (Select Distinct QuestionID From v" + SwapOrStd + "QuestionGroup Where PaperID=" + PubFuncs.ToGuid(strPaperID) + " And GroupNo=" + GroupIDIndex + ") ORDER BY OrderNo ASC");
                        // The group heading is looked up with PublicVars.CurPaperID, not
                        // strPaperID.
                        PrintCommon.PrintGroup(oWeb.oWordDoc, PublicVars.CurPaperID, GroupIDIndex);
                        PrintCommon.NewLine(oWeb.oWordDoc);
                    }
                    else
                    {
                        tbNo = DbConnect.Select("Select * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=" + PubFuncs.ToGuid(strPaperID) + " AND ChildYN<>true ORDER BY OrderNo ASC");
                    }
                    for (int lci = 0; lci < tbNo.Rows.Count; lci++)
                    {
                        DataRow lrRow = tbNo.Rows[lci];

                        NumQuest++;
                        if (lrRow["GroupYN"].ToString() == "True")
                        {
                            if (!ForWeb)
                                PrintCommon.M_PrintExamQuest(this.oWeb.oWordDoc, lrRow, NumQuest, false, 2);
                            else
                            {
                                PrintCommon.M_PrintForWeb(this.oWeb.oWordDoc, lrRow, NumQuest);
                                PrintCommon.NewLine(oWeb.oWordDoc);                                
                                PrintCommon.NewLine(oWeb.oWordDoc);
                            }
                            // A group row counts as NoOfChildren questions, so NumQuest moves past
                            // them and the next row's number follows the last child. Example:
                            // NumQuest 4 with 3 children becomes 6, and the next row is 7.
                            NumQuest += (int)lrRow["NoOfChildren"] - 1;
                        }
                        else
                        {
                            if (!ForWeb)
                            {
                                
                                PrintCommon.S_PrintExamQuest(this.oWeb.oWordDoc, lrRow, NumQuest, false, 2);
                            }
                            else
                            {
                                PrintCommon.S_PrintWeb(this.oWeb.oWordDoc, lrRow, NumQuest);          
                                PrintCommon.NewLine(oWeb.oWordDoc);                                
                                PrintCommon.NewLine(oWeb.oWordDoc);
                            }                             
                        }
                        try
                        {                            
                            // Percentage of content printed; for example, NumQuest 15 of lcd 60
                            // gives 25. A value outside the bar's range throws, and the exception
                            // is ignored.
                            progressBar.Value = (int)Math.Round(NumQuest * 100.00f / lcd);
                        }
                        catch { }
                    }
                } while (i1 < UsingID.Rows.Count);

                PrintCommon.NewLine(oWeb.oWordDoc);

                if (!ForWeb)
                {
                    PrintHeadingFooting(false);                 
                }              

                base.LoadContent();

                progressBar.Value = 0;
                this.bnStopPrint.Enabled = false;
                
                // Standard papers save as DECHUAN.doc. Swapped papers use the paper number from
                // GetHFFTVariables, so each swapped paper gets its own file.
                string dotHi = "DECHUAN.doc";
                if (SwapOrStd == "Swap")
                    dotHi = made + ".doc";
                string tmp = PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + dotHi;

                this.oWeb.oWordDoc.Save();
                if (!ForWeb)
                {
                    // Overwrites any file at the target path with the file at
                    // oWeb.TemplateFileName, after the document has been saved.
                    System.IO.File.Copy(this.oWeb.TemplateFileName, tmp, true);
                    if (ShowMessage)
                    {
                        // When NumPages is above 1, the message names a pattern ending in _xxx.doc
                        // instead of one file.
                        if (NumPages > 1)
                            MsgBox.Show("Đã lưu các đề thi vào\n" + PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_xxx.doc", PublicVars.msgTitle, this);
                        else
                            MsgBox.Show("Đã lưu đề thi vào\n" + PublicVars.ExamDir + "\\" + PublicVars.CurExam + "_" + PublicVars.CurPaper + "_" + dotHi, PublicVars.msgTitle, this);
                    }
                }              
                else
                {
                    // Setting path here is what later lets PrintStdSwap_FormClosed store the
                    // archive.
                    path = PublicVars.CurDir + "\\temp";
                    if (!System.IO.Directory.Exists(path))
                        System.IO.Directory.CreateDirectory(path);
                    DocHelp.SaveHtml(oWeb.oWordDoc, path + "\\tmp.mht");
                }
                // Web mode always stops after the first paper, and so does CloseWhenLoaded.
                if (CloseWhenLoaded || ForWeb)
                {                   
                    Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Fields change only when the paper row exists and the column is not DBNull; otherwise
        /// they keep the previous paper's values in the loop. Day and month are zero-padded to two
        /// digits, so 5 becomes 05.
        /// </summary>
        private void GetHFFTVariables(string PaperID)
        {
            DataTable dtExam = DbConnect.Select("Select * From vEPaperInfoAll Where PaperID=" + PubFuncs.ToGuid(PaperID));            
            if (dtExam.Rows.Count != 0)
            {
                DataRow row = dtExam.Rows[0];
                made = row["PaperNbr"].ToString();
                mon = PublicVars.CurPaperDescr;
                socau = PublicVars.RealNumOfQuests.ToString();
                socaudinhnghia = PublicVars.NumOfQuests.ToString();
                if (row["ExecuteDate"] != DBNull.Value)
                {
                    DateTime date = (DateTime)row["ExecuteDate"];
                    ngay = date.Day.ToString().PadLeft(2, '0') + "/" + date.Month.ToString().PadLeft(2, '0') + "/" + date.Year.ToString();
                }
                if (row["ExecuteTime"] != DBNull.Value)
                    tgian = row["ExecuteTime"].ToString();
                if (row["ExecutingTimeAmt"] != DBNull.Value)
                    tgAmt = row["ExecutingTimeAmt"].ToString();
            }

            // Looks up the subject by its number, PublicVars.CurPaper. Without a matching row,
            // sText keeps its earlier values.
            DataTable dt = DbConnect.Select("Select * From Subject Where SubjectNbr=?", new OleDbParameter("subjectnbr", PublicVars.CurPaper ?? ""));            
            if (dt.Rows.Count > 0)
            {
                for (int i = 1; i <= 5; i++)
                {
                    sText[i - 1] = dt.Rows[0]["text" + i].ToString();
                }
            }
        }

        private void PrintHeaderFooter()
        {
            // Applies the placeholder replacement to every header and footer range of every
            // section.
            foreach (Microsoft.Office.Interop.Word.Section section in oWeb.oWordDoc.Sections)
            {
                // Update field value in header
                foreach (Microsoft.Office.Interop.Word.HeaderFooter header in section.Headers)
                    UpdateHFFTFieldValues(header.Range);

                // Update field value in footer
                foreach (Microsoft.Office.Interop.Word.HeaderFooter footer in section.Footers)
                    UpdateHFFTFieldValues(footer.Range);
            }
        }

        /// <summary>
        /// Each brace placeholder in range is replaced with the value last loaded by
        /// GetHFFTVariables, and {dethi_text1} to {dethi_text5} come from sText.
        /// </summary>
        private void UpdateHFFTFieldValues(Range range)
        {
            PrintCommon.FindAndReplaceTextInDocument(range, "{TENKYTHI}", PublicVars.CurExamDescr);
            PrintCommon.FindAndReplaceTextInDocument(range, "{MADE}", made);
            PrintCommon.FindAndReplaceTextInDocument(range, "{PAPERDESCR}", mon);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECDATE}", ngay);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIME}", tgian);
            PrintCommon.FindAndReplaceTextInDocument(range, "{EXECTIMEAMT}", tgAmt);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUHOI}", socau);
            PrintCommon.FindAndReplaceTextInDocument(range, "{SOCAUDUKIEN}", socaudinhnghia);         
            for (int i = 1; i <= 5; i++)
            {
                PrintCommon.FindAndReplaceTextInDocument(range, ("{dethi_text"+i+"}"), sText[i-1]);
            }
        }

        /// <summary>
        /// Uses HeaderID or FooterID. The stored HFFT content is written at the last paragraph, so
        /// LoadContent calls this before the questions for the header and after them for the
        /// footer. Shapes are updated whenever the id is non-empty, even without an HFFT row; a
        /// shape without a usable text frame throws and is skipped.
        /// </summary>
        private void PrintHeadingFooting(bool header)
        {
            string ID = header ? HeaderID : FooterID;
            if (ID != "")
            {
                DataTable dt = DbConnect.Select("Select * From HFFT Where HFFTID=" + PubFuncs.ToGuid(ID), DbConnect.CnMain);
                if (dt.Rows.Count > 0)
                {
                    Range range = oWeb.oWordDoc.Paragraphs.Last.Range;
                    WordCommon.WriteToWord(range, dt.Rows[0]["Content"]);
                    UpdateHFFTFieldValues(range);
                }

                //Update auto text                           
                foreach (Microsoft.Office.Interop.Word.Shape tshape in oWeb.oWordDoc.Shapes)
                {
                    try
                    {
                        UpdateHFFTFieldValues(tshape.TextFrame.TextRange);
                    }
                    catch { }
                }
            }
        }

        private void PrintStdSwap_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An empty path means no web archive was saved, so nothing is stored.
            if (path == "") return;
            // Skipped when BrokenByUser is set. Otherwise it reads the archive saved by
            // LoadContent and writes it, with the GetAnswers string, into the SwapPaper row of the
            // first paper.
            if (!BrokenByUser && ForWeb)
            {
                byte[] val = System.IO.File.ReadAllBytes(path + "\\tmp.mht");
                string lockedBy = GetAnswers();
                DbConnect.ExecSql("Update SwapPaper Set Content=?, LockedBy=? Where PaperID=?", new OleDbParameter("content", val), new OleDbParameter("lockedby", lockedBy), new OleDbParameter("id", new Guid(PaperIDs[0])));
            }
        }

        #endregion
    }
}
