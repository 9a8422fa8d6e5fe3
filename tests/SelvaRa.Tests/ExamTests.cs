/*
 * Drives the exam and standard-paper forms the way the main window does. A form is created and
 * shown, and its boxes are filled and validated by name through TestEnv. Its OK handler is then
 * invoked by name inside a Dialogs scope, which the helper summaries describe as giving the
 * messages met. Results are read back from System.dat's tables through CnMain (Sys) and from the
 * current exam's Data.dat through the default connection (Paper). NewExam makes a fresh exam
 * current, so papers and questions added afterwards land in that exam's file. Dispose puts the
 * globals back so each test starts on SAMPLE.
 */
extern alias app;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SelvaRa.Exam;
using SelvaRa.Lists;
using Xunit;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// Exams and standard papers as the main window's handlers open them (EExam, StdPaper, QSyn,
    /// tooltips); every test works on its own exam or paper and leaves SAMPLE current.
    /// </summary>
    public class ExamTests : IDisposable
    {
        public ExamTests()
        {
            TestEnv.Start();
        }

        /// <summary>
        /// Runs after every test, because NewExam and SavePaper change CurExam, the connection and
        /// CurPaper. These are restored to SAMPLE with no current paper, which is what the next
        /// test and PrintTests expect.
        /// </summary>
        public void Dispose()
        {
            PublicVars.CurExam = "SAMPLE";
            DbConnect.ResetConnecttion();
            PublicVars.CurPaper = "";
        }

        private static string Code()
        {
            // Returns "E" plus the first six hex digits of a new GUID, upper-cased (e.g. E3F9A1C).
            // Each test therefore gets its own exam code and data folder. Being upper-case
            // already, the typed code and later lookups with the same string agree.
            return "E" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
        }

        private static DataTable Sys(string sql, params object[] values)
        {
            // Every value becomes an OleDbParameter named "p". The shared name does no harm
            // because ? placeholders bind by order. Queries go to CnMain.
            return DbConnect.Select(sql, DbConnect.CnMain, Array.ConvertAll(values, v => new OleDbParameter("p", v)));
        }

        private static DataTable Paper(string sql, params object[] values)
        {
            // Passes no connection, so the query uses DbConnect's default connection, the current
            // exam's Data.dat, as the ExamInfo checks show.
            return DbConnect.Select(sql, Array.ConvertAll(values, v => new OleDbParameter("p", v)));
        }

        /// <summary>Opens EExam (on exam id, or new), types code, name and notes, presses OK; gives the messages met.</summary>
        private static string SaveExam(string id, string nbr, string descr, string notes, params object[] answers)
        {
            // The Dialogs scope encloses the whole form lifetime, so messages from Show through
            // the OK handler are collected. d.All is read before either object is disposed.
            using (Dialogs d = new Dialogs(answers))
            using (EExam f = new EExam())
            {
                // Setting ExamID before Show opens an existing exam for editing. Left unset, the
                // form adds a new one.
                if (id != null) f.ExamID = id;
                f.Show();
                // A null code skips dbeExamNbr, which leaves the loaded code as it is. EditExam
                // relies on this.
                Type(f, "dbeExamNbr", nbr, "dbeDescr", descr, "dbmmoNotes", notes);
                TestEnv.Call(f, "button1_Click", null, EventArgs.Empty);
                return d.All;
            }
        }

        /// <summary>Types into the named boxes one after the other, each checked as leaving it does.</summary>
        private static void Type(Form f, params string[] fieldsAndValues)
        {
            // The array alternates control name and text, so i steps by two.
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                if (fieldsAndValues[i + 1] == null) continue;
                Control c = TestEnv.Get<Control>(f, fieldsAndValues[i]);
                c.Text = fieldsAndValues[i + 1];
                // OnValidating is called after setting Text to stand in for leaving the box, so
                // the form's per-field checks run as they would for a user.
                TestEnv.Call(c, "OnValidating", new CancelEventArgs());
            }
        }

        /// <summary>Adds an exam through EExam and leaves it current, as the main window does.</summary>
        private static string NewExam()
        {
            string nbr = Code();
            // No answers are given, so this path expects no overwrite prompt. After it the new
            // exam is current and the default connection points at its new Data.dat.
            SaveExam(null, nbr, "Kỳ thi " + nbr, "");
            return nbr;
        }

        /// <summary>A subject of the bank with two knowledge units.</summary>
        private static string BankSubject()
        {
            // The subject and its QClass units 00 and 01 go into System.dat. AddStandardPapers
            // expects exactly these two units to be copied into the paper's file.
            string sub = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (?,?,'Toán')", DbConnect.CnMain,
                new OleDbParameter("id", sub), new OleDbParameter("n", Code()));
            foreach (string c in new[] { "00", "01" })
                DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (?,?,'Đơn vị',?)", DbConnect.CnMain,
                    new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("n", c), new OleDbParameter("s", sub));
            return sub;
        }

        /// <summary>Opens StdPaper (on paper id, or new), fills it, presses OK; gives the messages met.</summary>
        private static string SavePaper(string id, string parent, string nbr, string descr, int count, int time)
        {
            // No answers are given. A successful add is expected to raise no message, so the
            // result is "".
            using (Dialogs d = new Dialogs())
            using (StdPaper f = new StdPaper())
            {
                if (id != null) f.SubjectID = id;
                f.Show();
                // SelectedValue is set to a Guid because the combo's values are Guids. A plain
                // string would not select the subject.
                if (parent != null) TestEnv.Get<ComboBox>(f, "cboParentSubj").SelectedValue = new Guid(parent);
                Type(f, "txtNbr", nbr, "txtDescr", descr, "txt1", "Ghi chú 1");
                // The numeric boxes are set directly, with no validating step like the text boxes
                // get.
                TestEnv.Get<NumericUpDown>(f, "nNoOfQuestions").Value = count;
                TestEnv.Get<NumericUpDown>(f, "nTime").Value = time;
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
                return d.All;
            }
        }

        [Fact]
        public void AddExam_NewDataFileEmptiedWithItsInfo()
        {
            string nbr = Code();
            SaveExam(null, nbr, "Thi học kỳ", "Ghi chú");
            DataRow r = Sys("Select * From Exam Where ExamNbr=?", nbr).Rows[0];
            Assert.Equal("Thi học kỳ", r["Descr"]);
            Assert.Equal("Ghi chú", r["Notes"]);
            // The new System.dat row is stamped with the running ProductVersion.
            Assert.Equal(PublicVars.ProductVersion, r["Version"]);
            // The data file lives in a folder named by the exam code under DataDir. Only Data.dat,
            // not a Data.dat1, is left there.
            string dir = Path.Combine(TestEnv.DataDir, nbr);
            Assert.True(File.Exists(Path.Combine(dir, "Data.dat")));
            Assert.False(File.Exists(Path.Combine(dir, "Data.dat1")));
            Assert.Equal(nbr, PublicVars.CurExam);
            // CurExamID is compared with ToGuid of the stored id, so the global holds the same
            // text form ToGuid gives.
            Assert.Equal(PubFuncs.ToGuid(r["ExamID"]), PublicVars.CurExamID);
            // A new data file starts with all five of these tables empty.
            foreach (string t in new[] { "Subject", "Question", "SwapPaper", "Matrix", "Dethi" })
                Assert.Equal(0, Paper("Select Count(*) From " + t).Rows[0][0]);
            DataRow info = Paper("Select * From ExamInfo").Rows[0];
            Assert.Equal(r["ExamID"], info["ExamID"]);
            Assert.Equal("Ghi chú", info["Notes"]);
        }

        [Fact]
        public void EditExam_NameAndNotes()
        {
            string nbr = NewExam();
            string id = PublicVars.CurExamID;
            // The code is passed as null, so only name and notes change. The count check below
            // shows editing updates the existing row rather than adding another.
            SaveExam(id, null, "Thi cuối kỳ", "Đã sửa");
            DataRow r = Sys("Select * From Exam Where ExamID=?", id).Rows[0];
            Assert.Equal(nbr, r["ExamNbr"]);
            Assert.Equal("Thi cuối kỳ", r["Descr"]);
            Assert.Equal("Đã sửa", r["Notes"]);
            Assert.Equal(1, Sys("Select Count(*) From Exam Where ExamNbr=?", nbr).Rows[0][0]);
        }

        [Fact]
        public void AddExam_RefusesADuplicateEmptyOrTemplatesCode()
        {
            int exams = (int)Sys("Select Count(*) From Exam").Rows[0][0];
            // "sample" is refused even though SAMPLE is stored upper-case, so the duplicate check
            // ignores case.
            Assert.Contains("Mã kỳ thi đã có!", SaveExam(null, "sample", "Trùng", ""));
            // A code of one space is reported as empty, so blanks are treated as no code.
            Assert.Contains("Mã kỳ thi không rỗng!", SaveExam(null, " ", "Rỗng", ""));
            Assert.Contains("Không được đặt mã kỳ thi là templates!", SaveExam(null, "templates", "Mẫu", ""));
            Assert.Equal(exams, Sys("Select Count(*) From Exam").Rows[0][0]);
            // No TEMPLATES folder exists after the refusal, so the check runs before any folder is
            // created.
            Assert.False(Directory.Exists(Path.Combine(TestEnv.DataDir, "TEMPLATES")));
        }

        [Fact]
        public void AddExam_OverAnOldDataFileOnlyWhenTheUserAgrees()
        {
            string nbr = Code();
            string dir = Path.Combine(TestEnv.DataDir, nbr);
            // An existing folder holding a Data.dat and another file stands for an old data file
            // left under this code.
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Data.dat"), "cũ");
            File.WriteAllText(Path.Combine(dir, "log.txt"), "cũ");
            // Answering No to the overwrite prompt cancels the add: no Exam row is written and the
            // old Data.dat keeps its text.
            Assert.Contains("Chấp nhận hủy file dữ liệu cũ?", SaveExam(null, nbr, "Thi lại", "", DialogResult.No));
            Assert.Equal(0, Sys("Select Count(*) From Exam Where ExamNbr=?", nbr).Rows[0][0]);
            Assert.Equal("cũ", File.ReadAllText(Path.Combine(dir, "Data.dat")));
            // Answering Yes adds the exam and removes the other old file. The new Data.dat's
            // ExamInfo carries the new name.
            SaveExam(null, nbr, "Thi lại", "", DialogResult.Yes);
            Assert.Equal(1, Sys("Select Count(*) From Exam Where ExamNbr=?", nbr).Rows[0][0]);
            Assert.False(File.Exists(Path.Combine(dir, "log.txt")));
            Assert.Equal("Thi lại", Paper("Select Descr From ExamInfo").Rows[0][0]);
        }

        [Fact]
        public void Pack_CompactsTheExamFileAndKeepsItsData()
        {
            string nbr = NewExam();
            string file = Path.Combine(TestEnv.DataDir, nbr, "Data.dat");
            // A 500,000-byte blob is inserted and then deleted, so the file stays large until it
            // is compacted.
            DbConnect.ExecSql("Insert Into Question (QuestionID, Content) Values (?,?)", new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("c", new byte[500000]));
            DbConnect.ExecSql("Delete From Question");
            long size = new FileInfo(file).Length;
            EExam.Pack(nbr);
            // Pack must win back more than 400,000 of those bytes. ExamInfo is still readable
            // afterwards.
            Assert.True(new FileInfo(file).Length < size - 400000);
            Assert.Equal(nbr, Paper("Select ExamNbr From ExamInfo").Rows[0][0]);
        }

        [Fact]
        public void AddStandardPapers_FromTheBankSubjectAndTheLastPaper()
        {
            NewExam();
            string sub = BankSubject();
            // The first paper of a new exam saves with no message. It takes the bank subject as
            // parent, the typed fields and notes, and the default template, header and footer.
            Assert.Equal("", SavePaper(null, sub, "TOAN", "Toán 12", 40, 60));
            DataRow p = Paper("Select * From Subject Where SubjectNbr='TOAN'").Rows[0];
            Assert.Equal("Toán 12", p["Descr"]);
            Assert.Equal(40, p["NoOfQuestions"]);
            Assert.Equal(60, p["ExecutingTimeAmt"]);
            Assert.Equal("Ghi chú 1", p["text1"]);
            Assert.Equal(new Guid(sub), p["ParentID"]);
            // The defaults apply here because no earlier paper exists in this exam to copy from.
            Assert.Equal(PublicVars.DefaultTemplate, PubFuncs.ToGuid(p["TemplateID"]));
            Assert.Equal(PublicVars.DefaultHeader, PubFuncs.ToGuid(p["HeaderID"]));
            Assert.Equal(PublicVars.DefaultFooter, PubFuncs.ToGuid(p["FooterID"]));
            Assert.True(Directory.Exists(Path.Combine(PublicVars.ExamDir, "TOAN")));
            // Both QClass units of the bank subject are copied into the exam file under the new
            // paper's id.
            Assert.Equal(2, Paper("Select Count(*) From QClass Where SubjectID=?", p["SubjectID"]).Rows[0][0]);
            Assert.Equal("TOAN", PublicVars.CurPaper);
            Assert.Equal(sub, PublicVars.SubParentID);
            string hf = PubFuncs.GetNewGUID();
            // Changing the first paper's HeaderID and MarkOpt lets the test see where the next new
            // paper takes its settings from.
            DbConnect.ExecSql("Update Subject Set HeaderID=?, MarkOpt=3 Where SubjectNbr='TOAN'", new OleDbParameter("h", hf));
            SavePaper(null, sub, "LY", "Vật lý", 30, 45);
            DataRow q = Paper("Select * From Subject Where SubjectNbr='LY'").Rows[0];
            Assert.Equal(hf, PubFuncs.ToGuid(q["HeaderID"]));
            // LY has the changed header and MarkOpt 3, so a new paper copies the last paper's
            // settings. TemplateID is still the default because TOAN never changed it.
            Assert.Equal(3, q["MarkOpt"]);
            Assert.Equal(PublicVars.DefaultTemplate, PubFuncs.ToGuid(q["TemplateID"]));
            Assert.Equal(2, Paper("Select Count(*) From Subject").Rows[0][0]);
        }

        [Fact]
        public void EditStandardPaper_RenamesItsFolder()
        {
            NewExam();
            string sub = BankSubject();
            SavePaper(null, sub, "HOA", "Hóa", 40, 60);
            string id = PublicVars.CurPaperID;
            // Editing the same id with a new code renames the folder from HOA to HOA10 rather than
            // adding one. CurPaperID keeps the same id.
            SavePaper(id, null, "HOA10", "Hóa 10", 50, 90);
            DataRow p = Paper("Select * From Subject Where SubjectID=?", id).Rows[0];
            Assert.Equal("HOA10", p["SubjectNbr"]);
            Assert.Equal("Hóa 10", p["Descr"]);
            Assert.Equal(50, p["NoOfQuestions"]);
            Assert.Equal(90, p["ExecutingTimeAmt"]);
            Assert.Equal(new Guid(sub), p["ParentID"]);
            Assert.True(Directory.Exists(Path.Combine(PublicVars.ExamDir, "HOA10")));
            Assert.False(Directory.Exists(Path.Combine(PublicVars.ExamDir, "HOA")));
            Assert.Equal(id, PublicVars.CurPaperID);
        }

        [Fact]
        public void EditStandardPaper_ANewCodeDeletesItsPrintedPapers()
        {
            string exam = NewExam();
            string sub = BankSubject();
            SavePaper(null, sub, "DIA", "Địa", 40, 60);
            string id = PublicVars.CurPaperID;
            // The printed files are named <exam>_<code>_DEGOC.doc and <exam>_<code>_DECHUAN.doc in
            // ExamDir.
            string[] printed = { Path.Combine(PublicVars.ExamDir, exam + "_DIA_DEGOC.doc"), Path.Combine(PublicVars.ExamDir, exam + "_DIA_DECHUAN.doc") };
            foreach (string f in printed) File.WriteAllText(f, "đề");
            // Changing only the name keeps both files and shows no message.
            Assert.Equal("", SavePaper(id, null, "DIA", "Địa lý", 40, 60));
            Assert.True(File.Exists(printed[0]) && File.Exists(printed[1]));
            // A new code deletes both printed files and reports it.
            Assert.Contains("Mã môn thi thay đổi, các file đề thi gốc và đề thi chuẩn đã hủy.", SavePaper(id, null, "DIA11", "Địa lý", 40, 60));
            Assert.False(File.Exists(printed[0]) || File.Exists(printed[1]));
        }

        [Fact]
        public void AddStandardPaper_RefusesADuplicateCode()
        {
            NewExam();
            string sub = BankSubject();
            SavePaper(null, sub, "SU", "Sử", 40, 60);
            // "su" against the stored SU is refused, so the paper-code check also ignores case.
            Assert.Contains("Mã môn đã có rồi!", SavePaper(null, sub, "su", "Sử 2", 40, 60));
            Assert.Equal(1, Paper("Select Count(*) From Subject").Rows[0][0]);
            SavePaper(null, sub, "VAN", "Văn", 40, 60);
            // Renaming a different paper (VAN, the current one) to an existing code is refused as
            // well. SU stays unique.
            Assert.Contains("Mã môn đã có rồi!", SavePaper(PublicVars.CurPaperID, null, "su", "Văn", 40, 60));
            Assert.Equal(1, Paper("Select Count(*) From Subject Where SubjectNbr='SU'").Rows[0][0]);
        }

        /// <summary>A question of the bank subject sub (System.dat) or of paper (Data.dat) with one child, at a version.</summary>
        private static void Question(bool bank, string id, string sub, string paper, string version, string text)
        {
            // Writes a parent (0001, GroupYN true, no ParentID) and one child (0001_1, ChildYN
            // true, ParentID = id). SubjectID is the bank subject in System.dat or the paper in
            // Data.dat. OSubjectID is sub on both sides. The child's text gets " con" appended so
            // the two rows can be told apart.
            string child = PubFuncs.GetNewGUID();
            foreach (string q in new[] { id, child })
                DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, ParentID, GroupYN, ChildYN, QVersion, Content, NoOfAnswers) Values (?,?,?,?,?,?,?,?,?,4)",
                    bank ? DbConnect.CnMain : DbConnect.Connection,
                    new OleDbParameter("id", q), new OleDbParameter("n", q == id ? "0001" : "0001_1"), new OleDbParameter("s", bank ? sub : paper),
                    new OleDbParameter("o", sub), new OleDbParameter("p", q == id ? (object)DBNull.Value : id),
                    new OleDbParameter("g", q == id), new OleDbParameter("c", q != id), new OleDbParameter("v", version),
                    new OleDbParameter("t", System.Text.Encoding.UTF8.GetBytes(text + (q == id ? "" : " con"))));
        }

        private static string Text(DataTable t, int row)
        {
            // Decodes Content as UTF-8, matching how Question wrote it.
            return System.Text.Encoding.UTF8.GetString((byte[])t.Rows[row]["Content"]);
        }

        [Fact]
        public void SynchroniseQuestions_NewerSideWinsPaperOnlyQuestionsGoToTheBank()
        {
            NewExam();
            string sub = BankSubject();
            SavePaper(null, sub, "DIA", "Địa", 40, 60);
            string a = PubFuncs.GetNewGUID(), b = PubFuncs.GetNewGUID(), c = PubFuncs.GetNewGUID();
            // Setup: for a, the bank holds version 2 and the paper version 1. For b it is the
            // reverse. c exists only in the paper.
            Question(true, a, sub, null, "2", "a ngân hàng");
            Question(false, a, sub, PublicVars.CurPaperID, "1", "a đề");
            Question(true, b, sub, null, "1", "b ngân hàng");
            Question(false, b, sub, PublicVars.CurPaperID, "2", "b đề");
            Question(false, c, sub, PublicVars.CurPaperID, "1", "c đề");
            using (QBank.QSyn f = new QBank.QSyn())
            {
                f.Show();
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            }
            DataTable pa = Paper("Select * From Question Where QuestionID=? Or ParentID=? Order By QuestionNbr", a, a);
            // a's paper rows took the newer bank text for both parent and child, yet SubjectID
            // stays the paper's id.
            Assert.Equal("a ngân hàng", Text(pa, 0));
            Assert.Equal("a ngân hàng con", Text(pa, 1));
            Assert.Equal(PublicVars.CurPaperID, PubFuncs.ToGuid(pa.Rows[0]["SubjectID"]));
            DataTable bb = Sys("Select * From Question Where QuestionID=? Or ParentID=? Order By QuestionNbr", b, b);
            // b's bank rows took the newer paper text.
            Assert.Equal("b đề", Text(bb, 0));
            Assert.Equal("b đề con", Text(bb, 1));
            DataTable bc = Sys("Select * From Question Where QuestionID=? Or ParentID=? Order By QuestionNbr", c, c);
            // The paper-only c reached the bank with its child (2 rows), with OSubjectID the bank
            // subject.
            Assert.Equal(2, bc.Rows.Count);
            Assert.Equal("c đề", Text(bc, 0));
            Assert.Equal(new Guid(sub), bc.Rows[0]["OSubjectID"]);
        }

        [Fact]
        public void SynchroniseOneWay_TheOtherSideIsLeftAlone()
        {
            NewExam();
            string sub = BankSubject();
            SavePaper(null, sub, "VAN", "Văn", 40, 60);
            string a = PubFuncs.GetNewGUID(), b = PubFuncs.GetNewGUID();
            Question(true, a, sub, null, "2", "a ngân hàng");
            Question(false, a, sub, PublicVars.CurPaperID, "1", "a đề");
            Question(false, b, sub, PublicVars.CurPaperID, "1", "b đề");
            using (QBank.QSyn f = new QBank.QSyn())
            {
                f.Show();
                // With option 3, a's paper copy keeps its older text although the bank is newer,
                // while paper-only b is copied into the bank with its child. Content moves only
                // from paper to bank.
                TestEnv.Get<RadioButton>(f, "radSynOption3").Checked = true;
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            }
            Assert.Equal("a đề", Text(Paper("Select Content From Question Where QuestionID=?", a), 0));
            Assert.Equal(2, Sys("Select Count(*) From Question Where QuestionID=? Or ParentID=?", b, b).Rows[0][0]);
            using (QBank.QSyn f = new QBank.QSyn())
            {
                f.Show();
                TestEnv.Get<RadioButton>(f, "radSynOption2").Checked = true;
                // b's paper copy is raised to version 3 after Show and before OK, making it newer
                // than the bank's 1 when option 2 runs.
                DbConnect.ExecSql("Update Question Set QVersion='3' Where QuestionID=?", new OleDbParameter("q", b));
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            }
            // Option 2 updated a in the paper from the bank but left the bank's b at version 1.
            // Content moves only from bank to paper.
            Assert.Equal("a ngân hàng", Text(Paper("Select Content From Question Where QuestionID=?", a), 0));
            Assert.Equal("1", Sys("Select QVersion From Question Where QuestionID=?", b).Rows[0][0]);
        }

        [Fact]
        public void Synchronise_TrialCopyAddsNoQuestionToAFullBank()
        {
            NewExam();
            string sub = BankSubject(), other = BankSubject();
            SavePaper(null, sub, "GDCD", "GDCD", 40, 60);
            string c = PubFuncs.GetNewGUID();
            Question(false, c, sub, PublicVars.CurPaperID, "1", "c đề");
            // Fills the bank with 101 questions of another subject. With this many, the sync adds
            // none of the paper's questions, as the count of 0 for sub shows.
            for (int i = 0; i < 101; i++)
                DbConnect.ExecSql("Insert Into Question (QuestionID, SubjectID, OSubjectID) Values (?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("s", other), new OleDbParameter("o", other));
            // The filler rows are removed in finally, so a failed assertion does not leave the
            // bank full for later tests.
            try
            {
                using (QBank.QSyn f = new QBank.QSyn())
                {
                    f.Show();
                    TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
                }
                Assert.Equal(0, Sys("Select Count(*) From Question Where OSubjectID=?", sub).Rows[0][0]);
            }
            finally
            {
                DbConnect.ExecSql("Delete From Question Where OSubjectID=?", DbConnect.CnMain, new OleDbParameter("o", other));
            }
        }

        [Fact]
        public void Tooltips_QuestionTextFromTheDatabaseInUse_PaperName()
        {
            string q = PubFuncs.GetNewGUID();
            // Content is stored as RTF with escaped Unicode. The tooltip is expected as the plain
            // text asserted below.
            DbConnect.ExecSql("Insert Into Question (QuestionID, Content) Values (?,?)", new OleDbParameter("id", q),
                new OleDbParameter("c", System.Text.Encoding.UTF8.GetBytes(@"{\rtf1\ansi Th\u7911? \u273?\u244? l\u224? g\u236??\par}")));
            Aga.Controls.Tree.PmtTree tree = new Aga.Controls.Tree.PmtTree();
            tree.DataNodes.Add(new TreeHelper.QuestionNode(q));
            tree.DataNodes.Add(new TreeHelper.SubjectNode { Id = PubFuncs.GetNewGUID(), Nbr = "TOAN", Descr = "Toán 12" });
            // ToolTipProvider reads from its static conn. The question was inserted through the
            // default connection, so it is found there and not through CnMain, where the tooltip
            // is null.
            TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            Assert.Equal("Thủ đô là gì?", new TreeHelper.ToolTipProvider().GetToolTip(tree.Root.Nodes[0], null));
            TreeHelper.ToolTipProvider.conn = DbConnect.CnMain;
            Assert.Null(new TreeHelper.ToolTipProvider().GetToolTip(tree.Root.Nodes[0], null));
            // conn is static and shared, so it is set back to the default connection before the
            // paper tooltip and for later tests.
            TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            // The second node added is the subject node. Its tooltip is Descr, not Nbr.
            Assert.Equal("Toán 12", new TreeHelper.PaperToolTipProvider().GetToolTip(tree.Root.Nodes[1], null));
            DbConnect.ExecSql("Delete From Question Where QuestionID=?", new OleDbParameter("id", q));
        }
    }
}
