using System;
using System.Data;
using System.Data.OleDb;

namespace SelvaRa
{
    /// <summary>
    /// Values shared by the whole program: the settings read at start-up (PubFuncs.LoadPubVars),
    /// the current exam and paper, and what is derived from them when they are set.
    /// </summary>
    public class PublicVars
    {
        public static string msgTitle = "SelvaRa";
        public static string ProductVersion = "1.0";
        /// <summary>ClassID of the default knowledge unit "00" of the sample data.</summary>
        public static string DefaultClass = "{5f0c3e2a-0c1d-4b6e-9a00-000000000000}";
        /// <summary>Most questions a paper may take from the bank.</summary>
        public static int MaxQuestion = 200;
        public static string EPrintPaperContent = "vEPrintPaperContent";
        public static string ESwapPaperQuestionAll = "vESwapPaperQuestionAll as swpq";

        /// <summary>The licensee's names, when a licence gives them (none does in a trial copy).</summary>
        public static Customer CustomerInfo = null;
        public static string Reg = "";
        public static string RegCoName1 = "";
        public static string RegCoName2 = "";
        public static string Kyten = "";
        public static string RegInfoLine1 = "";
        public static string RegInfoLine2 = "";
        public static string CurDir = "";
        public static string DataDir = "";
        public static string CodeTable = "";
        public static string StringFile = "";
        public static string QuestNoColor = "";
        public static string QuestABColor = "";
        public static string NextIDType = "";
        public static string QuestNoText = "Câu ";

        public static string DefaultTemplate = "";
        public static string DefaultHeader = "";
        public static string DefaultFooter = "";

        public static string ExamDir = "";
        public static string CurExamID = "";
        public static string CurExamDescr = "";

        public static string CurPaperID = "";
        public static string CurPaperDescr = "";
        public static string SubParentID = "";
        public static string SubParentDescr = "";
        public static string NgayThi = "";
        public static int NumOfQuests = 0;
        public static int RealNumOfQuests = 0;
        public static int NoOfAnswers = 4;
        public static bool IsLocked = false;
        public static bool NoSwapAnswers = false;
        public static bool HasSwapPaper = false;

        private static string curExam = "";
        private static string curPaper = "";

        /// <summary>
        /// Code (folder name) of the current exam; setting it sets ExamDir and reads the exam's id
        /// and name from the Exam table of System.dat.
        /// </summary>
        public static string CurExam
        {
            get { return curExam; }
            set
            {
                curExam = value == null ? "" : value;
                ExamDir = DataDir + "\\" + curExam;
                CurExamID = "";
                CurExamDescr = "";
                if (curExam == "" || DbConnect.CnMain == null) return;
                try
                {
                    DataTable tb = DbConnect.Select("Select ExamID, Descr From Exam Where ExamNbr=?", DbConnect.CnMain, new OleDbParameter("ExamNbr", curExam));
                    if (tb.Rows.Count > 0)
                    {
                        CurExamID = PubFuncs.ToGuid(tb.Rows[0]["ExamID"].ToString());
                        CurExamDescr = tb.Rows[0]["Descr"].ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Code (SubjectNbr) of the current paper of the current exam; setting it reads the paper's
        /// row of Subject in the exam's Data.dat.
        /// </summary>
        public static string CurPaper
        {
            get { return curPaper; }
            set
            {
                curPaper = value == null ? "" : value;
                CurPaperID = "";
                CurPaperDescr = "";
                NgayThi = "";
                NumOfQuests = 0;
                RealNumOfQuests = 0;
                NoOfAnswers = 4;
                IsLocked = false;
                NoSwapAnswers = false;
                HasSwapPaper = false;
                if (curPaper == "" || DbConnect.Connection == null) return;
                try
                {
                    DataTable tb = DbConnect.Select("Select * From Subject Where SubjectNbr=?", DbConnect.Connection, new OleDbParameter("SubjectNbr", curPaper));
                    if (tb.Rows.Count == 0) return;
                    DataRow row = tb.Rows[0];
                    CurPaperID = PubFuncs.ToGuid(row["SubjectID"].ToString());
                    CurPaperDescr = row["Descr"].ToString();
                    if (row["ExecuteDate"] != DBNull.Value) NgayThi = ((DateTime)row["ExecuteDate"]).ToString("dd/MM/yyyy");
                    if (row["NoOfQuestions"] != DBNull.Value) NumOfQuests = Convert.ToInt32(row["NoOfQuestions"]);
                    if (row["NoOfAnswers"] != DBNull.Value) NoOfAnswers = Convert.ToInt32(row["NoOfAnswers"]);
                    IsLocked = row["Locked"].ToString() == "True";
                    NoSwapAnswers = row["Double1"] != DBNull.Value && Convert.ToDouble(row["Double1"]) == 1;
                    HasSwapPaper = DbConnect.Select("Select PaperID From SwapPaper Where SubjectID=?", DbConnect.Connection, new OleDbParameter("SubjectID", CurPaperID)).Rows.Count > 0;
                    RealNumOfQuests = CountQuestions(CurPaperID);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Number of questions that take an answer (group headers left out) in a paper of the
        /// current exam.
        /// </summary>
        public static int CountQuestions(string paperID)
        {
            try
            {
                DataTable tb = DbConnect.Select("Select Count(QuestionID) From Question Where SubjectID=? And GroupYN<>True", DbConnect.Connection, new OleDbParameter("SubjectID", paperID));
                return Convert.ToInt32(tb.Rows[0][0]);
            }
            catch
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// The licensee: organisation names DV1, DV2 and the signature KT printed on reports.
    /// </summary>
    public class Customer
    {
        public string DV1 = "";
        public string DV2 = "";
        public string KT = "";
    }
}
