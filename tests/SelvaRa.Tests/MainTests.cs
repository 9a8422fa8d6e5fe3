/*
 * Drives the main exam window through its private handlers, called by name through TestEnv. The
 * tests check which exam and paper become current, what deletes and restores do to the databases
 * and folders, and which window each entry opens. Each test opens the window with Open, which sets
 * PublicVars.CurExam and answers the start-up dialogs inside a Dialogs scope. Later steps wrap
 * handler calls in their own Dialogs and search its All text for the expected messages. The exam,
 * paper and connection are static and shared, so Dispose puts them back to SAMPLE after every test
 * and the tests cannot run side by side.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using SelvaRa.TreeHelper;
using Xunit;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The main window as Program.Main starts it, and the jobs it runs itself.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Runs after each test: SAMPLE becomes current again, the connection is reset and no paper
        /// is current, so the next Open starts from the sample data whatever exam the test switched
        /// to.
        /// </summary>
        public void Dispose()
        {
            PublicVars.CurExam = "SAMPLE";
            DbConnect.ResetConnecttion();
            PublicVars.CurPaper = "";
        }

        /// <summary>
        /// Data file of the SAMPLE exam under the program's folder; the start-up test deletes it so
        /// the window has to restore it.
        /// </summary>
        static readonly string SampleFile = Path.Combine(Application.StartupPath, "Data", "SAMPLE", "Data.dat");

        /// <summary>Opens the main window with the given exam current, answering what its start asks.</summary>
        static MainFormMix Open(string exam, params object[] answers)
        {
            // CurExam is set before the window is built and shown, so it opens on that exam.
            TestEnv.Start();
            PublicVars.CurExam = exam;
            MainFormMix main = new MainFormMix();
            // Show runs inside the Dialogs scope so the questions the start-up asks get the given
            // answers; DoEvents lets the queued start-up messages run before the window is handed
            // back.
            using (new Dialogs(answers))
            {
                main.Show();
                Application.DoEvents();
            }
            return main;
        }

        static PmtTree Tree(MainFormMix main, string name)
        {
            // The trees are private fields of the window, looked up by name.
            return TestEnv.Get<PmtTree>(main, name);
        }

        /// <summary>Selects one node of a tree, as a click does.</summary>
        static void Select(MainFormMix main, string tree, string id)
        {
            // Clearing first leaves exactly one node selected; nodes are found by their id in
            // lower case.
            Tree(main, tree).ClearSelection();
            Tree(main, tree).FindNodeAdv(id.ToLower()).IsSelected = true;
        }

        static string AddExam(string nbr)
        {
            string id = PubFuncs.GetNewGUID();
            // The exam row goes into the main database, CnMain, with the new id spliced into the
            // SQL and the number used both as number and description.
            DbConnect.ExecSql("Insert Into Exam (ExamID, ExamNbr, Descr) Values (" + id + ",?,?)", DbConnect.CnMain,
                new app::System.Data.OleDb.OleDbParameter("n", nbr), new app::System.Data.OleDb.OleDbParameter("d", nbr));
            // Each exam gets its own folder with a copy of the sample data as its Data.dat, so
            // selecting it has data to open.
            Directory.CreateDirectory(Path.Combine(TestEnv.DataDir, nbr));
            DbConnect.CopySampleData(Path.Combine(TestEnv.DataDir, nbr, "Data.dat"));
            return id.ToLower();
        }

        [Fact]
        public void Start_RestoresTheMissingSampleExamAndSelectsIt()
        {
            TestEnv.Start();
            // With the sample data file gone, the start is expected to offer to restore it: Yes
            // accepts and OK dismisses the result.
            File.Delete(SampleFile);
            using (MainFormMix main = Open("SAMPLE", DialogResult.Yes, DialogResult.OK))
            {
                Assert.True(File.Exists(SampleFile));
                Assert.Equal("SAMPLE", (Tree(main, "tvExam").SelectedDataNode as ExamNode).Nbr);
                Assert.Equal("SAMPLE", PublicVars.CurExam);
                Assert.Contains("Bản Chạy Thử", main.Text);
            }
        }

        [Fact]
        public void SelectingAnExamAndAPaperMakesThemCurrent()
        {
            // Ticks modulo 100000 gives up to five digits, so each run adds an exam number that is
            // unlikely to exist yet.
            string exam = "MT" + DateTime.Now.Ticks % 100000;
            string examId = AddExam(exam);
            DbConnect.CnMain.Close();
            using (MainFormMix main = Open("SAMPLE"))
            {
                TestEnv.Call(main, "InitExamList");
                Select(main, "tvExam", examId);
                Assert.Equal(exam, PublicVars.CurExam);
                // ExamDir is the exam's folder under DataDir, joined with a backslash.
                Assert.Equal(PublicVars.DataDir + "\\" + exam, PublicVars.ExamDir);
                string paperId = PubFuncs.GetNewGUID();
                // Unlike the exam rows, which name CnMain, the paper row uses ExecSql's default
                // connection, after the new exam has been made current.
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions) Values (" + paperId + ", 'P1', 'Toán', 0)");
                // The paper list is reloaded so the new row has a node to select.
                TestEnv.Call(main, "InitSubList");
                Select(main, "tvSubject", paperId);
                Assert.Equal("P1", PublicVars.CurPaper);
                Assert.Equal(paperId.ToLower(), PublicVars.CurPaperID);
            }
        }

        [Fact]
        public void DeleteExam_RefusesSampleAndDeletesTheOthersRow()
        {
            string exam = "DX" + DateTime.Now.Ticks % 100000;
            string examId = AddExam(exam);
            using (MainFormMix main = Open("SAMPLE"))
            using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.Yes))
            {
                // The Dialogs answers above go in turn: OK dismisses the refusal for SAMPLE, Yes
                // confirms deleting the other exam.
                TestEnv.Call(main, "InitExamList");
                PmtTree tvExam = Tree(main, "tvExam");
                // The node with this fixed id is selected; the refusal that follows names SAMPLE,
                // and the SAMPLE row must still be there afterwards.
                Select(main, "tvExam", "{606c050c-3891-4ce3-9da9-ac6d3c4cc53c}");
                TestEnv.Call(main, "bnExamDelete_Click", null, EventArgs.Empty);
                Assert.Contains("Không được hủy kỳ thi SAMPLE!", d.All);
                Assert.True(PubFuncs.CheckNbrExist("SAMPLE", "Exam", "ExamNbr", DbConnect.CnMain));
                Select(main, "tvExam", examId);
                TestEnv.Call(main, "bnExamDelete_Click", null, EventArgs.Empty);
                Assert.False(PubFuncs.CheckNbrExist(exam, "Exam", "ExamNbr", DbConnect.CnMain));
                // The exam's row is gone but its data folder is kept.
                Assert.True(Directory.Exists(Path.Combine(TestEnv.DataDir, exam)));
            }
        }

        [Fact]
        public void RestoreSample_OverwritesTheSampleData()
        {
            using (MainFormMix main = Open("SAMPLE"))
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
            {
                // A paper added to the sample data; the restore must drop it along with any other
                // change.
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr) Values (" + PubFuncs.GetNewGUID() + ", 'GONE')");
                TestEnv.Call(main, "mnuExamRestore_Click", null, EventArgs.Empty);
                Assert.Contains("Đã phục hồi xong!", d.All);
                Assert.Equal("SAMPLE", PublicVars.CurExam);
                Assert.False(PubFuncs.CheckNbrExist("GONE", "Subject", "SubjectNbr"));
            }
        }

        [Fact]
        public void DeletePaper_RemovesItsQuestionsAndVersionsUnlessLocked()
        {
            using (MainFormMix main = Open("SAMPLE"))
            {
                // DEL1 gets a question, an unlocked version 101 and a row in dethi; DEL2 only gets
                // a locked version.
                string paper = PubFuncs.GetNewGUID(), other = PubFuncs.GetNewGUID();
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr) Values (" + paper + ", 'DEL1')");
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr) Values (" + other + ", 'DEL2')");
                DbConnect.ExecSql("Insert Into Question (QuestionID, SubjectID) Values (" + PubFuncs.GetNewGUID() + "," + paper + ")");
                DbConnect.ExecSql("Insert Into SwapPaper (PaperID, SubjectID, PaperNbr, LockedYN) Values (" + PubFuncs.GetNewGUID() + "," + paper + ", '101', false)");
                DbConnect.ExecSql("Insert Into SwapPaper (PaperID, SubjectID, PaperNbr, LockedYN) Values (" + PubFuncs.GetNewGUID() + "," + other + ", '201', true)");
                DbConnect.ExecSql("Insert Into dethi (mamon, made) Values ('DEL1', '101')");
                TestEnv.Call(main, "InitSubList");
                PmtTree tvSubject = Tree(main, "tvSubject");
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    // Deleting DEL2 is refused because its only version is locked; OK dismisses
                    // the message.
                    Select(main, "tvSubject", other);
                    TestEnv.Call(main, "bnSubDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Môn thi đã bị khóa", d.All);
                }
                using (new Dialogs(DialogResult.Yes))
                {
                    // Yes confirms deleting DEL1; afterwards its questions, versions and dethi row
                    // must all be gone while DEL2 stays.
                    Select(main, "tvSubject", paper);
                    TestEnv.Call(main, "bnSubDelete_Click", null, EventArgs.Empty);
                }
                Assert.Equal(0, DbConnect.Select("Select * From Question Where SubjectID=" + paper).Rows.Count);
                Assert.Equal(0, DbConnect.Select("Select * From SwapPaper Where SubjectID=" + paper).Rows.Count);
                Assert.False(PubFuncs.CheckNbrExist("DEL1", "dethi", "mamon"));
                Assert.True(PubFuncs.CheckNbrExist("DEL2", "Subject", "SubjectNbr"));
            }
        }

        [Fact]
        public void DeletePapers_RefusedWhenAnySelectedPaperIsLocked()
        {
            using (MainFormMix main = Open("SAMPLE"))
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                string free = PubFuncs.GetNewGUID(), locked = PubFuncs.GetNewGUID();
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr) Values (" + free + ", 'FREE1')");
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr) Values (" + locked + ", 'LOCK1')");
                DbConnect.ExecSql("Insert Into SwapPaper (PaperID, SubjectID, PaperNbr, LockedYN) Values (" + PubFuncs.GetNewGUID() + "," + locked + ", '301', true)");
                TestEnv.Call(main, "InitSubList");
                Select(main, "tvSubject", free);
                // Setting IsSelected without clearing adds LOCK1 to the selection, so the delete
                // covers both papers.
                Tree(main, "tvSubject").FindNodeAdv(locked.ToLower()).IsSelected = true;
                TestEnv.Call(main, "bnSubDelete_Click", null, EventArgs.Empty);
                Assert.Contains("Môn thi đã bị khóa, cần mở khóa trước khi hủy!", d.All);
                // One locked paper stops the whole delete: the free paper is kept too.
                Assert.True(PubFuncs.CheckNbrExist("FREE1", "Subject", "SubjectNbr"));
                Assert.True(PubFuncs.CheckNbrExist("LOCK1", "Subject", "SubjectNbr"));
            }
        }

        [Fact]
        public void RestoreSample_MakesSampleAloneSelectedAndCurrent()
        {
            string exam = "RS" + DateTime.Now.Ticks % 100000;
            string examId = AddExam(exam);
            using (MainFormMix main = Open("SAMPLE"))
            using (new Dialogs(DialogResult.Yes, DialogResult.OK))
            {
                TestEnv.Call(main, "InitExamList");
                // Another exam is made current first, so the restore has to switch back to SAMPLE.
                Select(main, "tvExam", examId);
                Assert.Equal(exam, PublicVars.CurExam);
                TestEnv.Call(main, "mnuExamRestore_Click", null, EventArgs.Empty);
                // After the restore the SAMPLE node is the only selected node, not added next to
                // the other exam.
                Assert.Single(Tree(main, "tvExam").SelectedNodes);
                Assert.Equal("SAMPLE", (Tree(main, "tvExam").SelectedDataNode as ExamNode).Nbr);
                Assert.Equal("SAMPLE", PublicVars.CurExam);
            }
        }

        [Fact]
        public void PackAndHelpReportWhatTheyDid()
        {
            // Installed in a folder with a space, the viewer gets the guide as one argument.
            string dir = PublicVars.CurDir, installed = Path.Combine(Path.GetTempPath(), "Selva Ra " + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(installed);
            // The viewer is a shell script named SumatraPDF.exe that writes each argument it
            // receives on its own line to a file named args beside it; chmod makes it runnable.
            File.WriteAllText(Path.Combine(installed, "SumatraPDF.exe"), "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$(dirname \"$0\")/args\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + installed + "/SumatraPDF.exe\"").WaitForExit();
            // Both guide files are created empty; only their paths reach the viewer.
            File.WriteAllText(Path.Combine(installed, "huongdan_McTestLite.pdf"), "");
            File.WriteAllText(Path.Combine(installed, "HuongDan_mcMIX.pdf"), "");
            string args = Path.Combine(installed, "args");
            using (MainFormMix main = Open("SAMPLE"))
            using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.OK))
            {
                // Packing reports one data file; the first help call, with the real program
                // folder, reports that the viewer is missing there.
                TestEnv.Call(main, "mnuPack_Click", null, EventArgs.Empty);
                Assert.Contains("Đã tối ưu xong 1 file dữ liệu.", d.All);
                TestEnv.Call(main, "bnHelp_Click", null, EventArgs.Empty);
                Assert.Contains("Không tìm thấy file: " + PublicVars.CurDir + "\\SumatraPDF.exe", d.All);
                try
                {
                    // CurDir points at the temporary install only for this call and is put back in
                    // finally, so later tests see the real folder.
                    PublicVars.CurDir = installed;
                    TestEnv.Call(main, "bnHelp_Click", null, EventArgs.Empty);
                }
                finally
                {
                    PublicVars.CurDir = dir;
                }
            }
            // The viewer runs on its own, so the test polls up to 100 times at 50 ms, about five
            // seconds, until args exists and is not empty.
            for (int i = 0; i < 100 && !(File.Exists(args) && new FileInfo(args).Length > 0); i++) System.Threading.Thread.Sleep(50);
            // Exactly one line means the path with spaces reached the viewer as a single argument;
            // it is a file inside the install folder, joined with a backslash.
            Assert.StartsWith(installed + "\\", Assert.Single(File.ReadAllLines(args)));
            Directory.Delete(installed, true);
        }

        [Fact]
        public void EveryEntryOpensItsWindow()
        {
            // Each pair is a handler of the main window and the name of the window it is expected
            // to open.
            string[,] entries =
            {
                { "bnExamAdd_Click", "EExam" }, { "bnExamEdit_Click", "EExam" }, { "bnSubAdd_Click", "StdPaper" },
                { "bnSubEdit_Click", "StdPaper" }, { "bnBank_Click", "SBank" }, { "mnuQBank_Click", "QSyn" },
                { "bnSubjectList_Click", "SubjectList" }, { "bnTemplate_Click", "THFFMain" }, { "bnAbout_Click", "About" },
                { "bnScanner_Click", "MainForm" }, { "bnEditTask_Click", "TaskList" }, { "bnScore_Click", "MakeScore" },
                { "mnuStudent_Click", "Students" }, { "mnuSetting_Click", "Settings" }
            };
            using (MainFormMix main = Open("SAMPLE"))
            {
                string paper = PubFuncs.GetNewGUID();
                // The paper goes into the current exam's data with 10 questions and 4 answers, and
                // the same id and number go into CnMain as well, so both sides can find it.
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions, NoOfAnswers) Values (" + paper + ", 'ENT1', 'Entries', 10, 4)");
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (" + paper + ", 'ENT1', 'Entries')", DbConnect.CnMain);
                TestEnv.Call(main, "InitSubList");
                Select(main, "tvSubject", paper);
                for (int i = 0; i < entries.GetLength(0); i++)
                {
                    // A MsgBoxForm question is answered No so no action goes ahead; any other
                    // window is closed as soon as it shows.
                    Action<Form> close = f =>
                    {
                        if (f is PmtSoft.Windows.Forms.MsgBoxForm) f.DialogResult = DialogResult.No;
                        else f.Close();
                    };
                    // Six closers, so windows opened from within the first one are dismissed too.
                    using (Dialogs d = new Dialogs(close, close, close, close, close, close))
                    {
                        TestEnv.Call(main, entries[i, 0], null, EventArgs.Empty);
                        // The window's name followed by a colon must be among the recorded
                        // windows; the failure message names the handler and shows what was
                        // recorded.
                        Assert.True(d.All.Contains(entries[i, 1] + ":"), entries[i, 0] + " showed " + d.All);
                    }
                }
            }
        }
    }
}
