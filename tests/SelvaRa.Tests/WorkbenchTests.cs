/*
 * These tests drive the exam workbench (SBank), its question picker, the version list (SwapList)
 * and the single-version editors by calling their private handlers through TestEnv. Each modal
 * dialog a handler raises is answered in turn by a Dialogs scope, which also collects the message
 * texts for the asserts. Every test first builds its own paper with MakePaper. That call sets
 * PublicVars.CurPaper, so forms opened afterwards load that paper. Bank tests also add a parent
 * subject with MakeBank. Results are checked in the database tables, in the printed and exported
 * files, and in the forms' trees.
 */
extern alias app;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using NPOI.HSSF.UserModel;
using SelvaRa.Exam;
using SelvaRa.Lists;
using SelvaRa.Question;
using SelvaRa.Sample;
using SelvaRa.TreeHelper;
using Xunit;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The paper workbench (SBank) and the shuffled versions (SwapList, GenSwap, ESwapPaper,
    /// ESwapEditor) on papers of the SAMPLE exam made by each test.
    /// </summary>
    public class WorkbenchTests
    {
        /// <summary>
        /// Question IDs of the latest MakePaper call in creation order, so questions[i-1] is
        /// question Qi; the version tests compare stored orders and answer keys against it.
        /// </summary>
        private string[] questions;

        /// <summary>
        /// xUnit builds a new instance for every test, so TestEnv.Start runs before each one.
        /// </summary>
        public WorkbenchTests()
        {
            TestEnv.Start();
        }

        /// <summary>A paper of n questions with four movable choices; question i's right choice is (i-1)%4+1.</summary>
        private string MakePaper(int n, int planned = 0)
        {
            // "WB" plus six upper-case hex characters of a new Guid gives each paper its own
            // SubjectNbr within the database.
            string nbr = "WB" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            string sub = PubFuncs.GetNewGUID();
            // NoOfQuestions is the planned count when one is given, else n: MakePaper(0, 2) makes
            // an empty paper that plans two questions, which the picker tests then fill from the
            // bank.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions, NoOfAnswers, TemplateID, HeaderID, FooterID) Values ("
                + sub + ",?,'Hoa hoc'," + (planned > 0 ? planned : n) + ",4," + PublicVars.DefaultTemplate + "," + PublicVars.DefaultHeader + "," + PublicVars.DefaultFooter + ")", new OleDbParameter("nbr", nbr));
            // Replaces the previous call's IDs, so only the last paper made by a test can be
            // checked against this array.
            questions = new string[n];
            for (int i = 1; i <= n; i++)
            {
                // The IDs go into the SQL text as GetNewGUID produces them, and PubFuncs.ToGuid
                // later brings read-back IDs to this same form for comparison.
                questions[i - 1] = PubFuncs.GetNewGUID();
                // Question i gets number Q01, Q02 and so on, right answer (i-1)%4+1 (question 6
                // gets 2) and TestOrderNo i*100, and all four choices may move. The five RTF
                // parameters are the stem "Question i stem" and the choices "qi a" to "qi d", so
                // question 2's third choice is "q2 c".
                DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, Question, Answer1, Answer2, Answer3, Answer4, NoOfAnswers, TheAnswer, TestOrderNo, "
                    + "Answer1SwapYN, Answer2SwapYN, Answer3SwapYN, Answer4SwapYN) Values (" + questions[i - 1] + ",'Q" + i.ToString("00") + "'," + sub + "," + sub + ",?,?,?,?,?,4,"
                    + ((i - 1) % 4 + 1) + "," + i * 100 + ",true,true,true,true)", Enumerable.Range(0, 5).Select(k => new OleDbParameter("p" + k,
                    Rtf(k == 0 ? "Question " + i + " stem" : "q" + i + " " + (char)('a' + k - 1)))).ToArray());
            }
            // Forms opened after this point work on the new paper; the tooltip provider gets the
            // same connection the paper was written through.
            PublicVars.CurPaper = nbr;
            ToolTipProvider.conn = DbConnect.Connection;
            return nbr;
        }

        /// <summary>A bank subject of System.dat, the paper's parent, with n questions of the knowledge unit cls.</summary>
        private static string[] MakeBank(int n, string cls)
        {
            // Setting SubParentID makes this bank subject the parent whose questions the picker
            // lists. Its rows go to DbConnect.CnMain, not the paper's connection.
            string sub = PublicVars.SubParentID = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (" + sub + ",'BANK','Ngan hang')", DbConnect.CnMain);
            string[] ids = new string[n];
            for (int i = 0; i < n; i++)
            {
                ids[i] = PubFuncs.GetNewGUID();
                // Bank questions are numbered B00, B01 and so on. Each has four choices, right
                // answer 1, DiffID 3 and the knowledge unit cls, and Used stays unset until a
                // paper takes it.
                DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, NoOfAnswers, TheAnswer, DiffID, ClassID) Values ("
                    + ids[i] + ",'B0" + i + "'," + sub + "," + sub + ",4,1,3," + cls + ")", DbConnect.CnMain);
            }
            return ids;
        }

        /// <summary>
        /// Reads a bank question's Used count from the main database; an unset (DBNull) value
        /// counts as 0, so fresh bank questions read as unused.
        /// </summary>
        private static int Used(string id)
        {
            object u = DbConnect.Select("Select Used From Question Where QuestionID=" + id, DbConnect.CnMain).Rows[0][0];
            return u is DBNull ? 0 : Convert.ToInt32(u);
        }

        private static List<string> PaperQuestions()
        {
            // Lists the current paper's question IDs in TestOrderNo order, passed through ToGuid
            // so they compare equal to the GetNewGUID strings of MakePaper and MakeBank.
            return DbConnect.Select("Select QuestionID From Question Where SubjectID=" + PublicVars.CurPaperID + " Order By TestOrderNo").Rows.Cast<DataRow>().Select(r => PubFuncs.ToGuid(r[0])).ToList();
        }

        /// <summary>"Chọn câu hỏi" of the workbench: work does the picking in GetQuestions, whose OK runs later (it may ask).</summary>
        internal static void Choose(SBank bank, Action<Form> work, params object[] answers)
        {
            // The first Dialogs entry handles the question picker. It runs work on the open form,
            // then queues bnOK1_Click with BeginInvoke, so OK runs from the form's message loop
            // after work returns. Any dialog that OK raises is answered by the remaining entries
            // of answers, in order.
            using (new Dialogs(new object[] { (Action<Form>)(f =>
            {
                work(f);
                f.BeginInvoke((Action)(() => TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty)));
            }) }.Concat(answers).ToArray()))
                TestEnv.Call(bank, "bnChoose_Click", null, EventArgs.Empty);
        }

        private static byte[] Rtf(string text)
        {
            // Wraps plain text in a minimal RTF document and stores it as UTF-8 bytes, the form
            // the question and choice columns hold.
            return Encoding.UTF8.GetBytes(@"{\rtf1\ansi " + text + "}");
        }

        private static PmtTree Tree(Form f, string name)
        {
            return TestEnv.Get<PmtTree>(f, name);
        }

        private static SwapList OpenList()
        {
            // TestEnv.Load runs the form's load path without showing it modally, so the list of
            // the current paper is ready for handler calls.
            SwapList list = new SwapList();
            TestEnv.Load(list);
            return list;
        }

        /// <summary>The version list of a new paper of n questions with the given number of versions.</summary>
        private SwapList ListOf(int n, int versions)
        {
            MakePaper(n);
            SwapList list = OpenList();
            // A count of 0 leaves the paper with no versions, as KeepAnswerOrder needs to set its
            // option before generating.
            if (versions > 0) Generate(list, versions);
            return list;
        }

        /// <summary>"Thêm": GenSwap makes n versions.</summary>
        private static void Generate(SwapList list, int n)
        {
            // bnSwapAdd_Click opens the GenSwap dialog; the Dialogs action sets its nCount spinner
            // to n and presses OK, so n new versions are written.
            using (new Dialogs((Action<Form>)(f =>
            {
                TestEnv.Get<NumericUpDown>(f, "nCount").Value = n;
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            })))
                TestEnv.Call(list, "bnSwapAdd_Click", null, EventArgs.Empty);
        }

        private static DataTable Versions()
        {
            // Ordered by PaperNbr, so Rows[0] is the version with the lowest code rather than the
            // first one made.
            return DbConnect.Select("Select PaperID, PaperNbr, HeaderID From SwapPaper Where SubjectID=" + PublicVars.CurPaperID + " Order By PaperNbr");
        }

        private static DataTable Rows(string version)
        {
            // ToGuid turns a PaperID read back as text into the form the SQL expects; rows come in
            // OrderNo, which is the version's question order.
            return DbConnect.Select("Select * From SwapPaperQuestion Where PaperID=" + PubFuncs.ToGuid(version) + " Order By OrderNo");
        }

        private static List<string> Order(object version)
        {
            // The question IDs of a version in its stored order, for comparing with the order
            // shown in tvSwap.
            return Rows(version.ToString()).Rows.Cast<DataRow>().Select(r => PubFuncs.ToGuid(r["QuestionID"])).ToList();
        }

        private static void Select(SwapList list, int version)
        {
            // Selecting node `version` of tvList is how the list's own selection handlers are
            // reached; the tests then read and change the version through tvSwap.
            Tree(list, "tvList").Root.Nodes[version].IsSelected = true;
        }

        private static bool Enabled(Form f, string name)
        {
            return TestEnv.Get<Control>(f, name).Enabled;
        }

        [Fact]
        public void SBank_ShowsThePaperAndPrintsTheStandardPaper()
        {
            // Three questions give one node per question in number order; no groups are set, so
            // GroupCount is 0.
            string nbr = MakePaper(3);
            using (SBank bank = new SBank())
            {
                bank.Show();
                Assert.Equal(new[] { "Q01", "Q02", "Q03" }, bank.tvMain.DataNodes.Select(n => ((QuestionNode)n).Nbr));
                Assert.Equal(0, SBank.GroupCount);
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    // The OK answer acknowledges the message that names the printed standard paper
                    // file.
                    TestEnv.Call(bank, "bnPrintStd_Click", null, EventArgs.Empty);
                    Assert.Contains("_DECHUAN.doc", d.All);
                }
                using (Dialogs d = new Dialogs(DialogResult.Cancel))
                {
                    // Cancel closes the prompt bnSwap_Click shows, whose text names the shuffled
                    // paper.
                    TestEnv.Call(bank, "bnSwap_Click", null, EventArgs.Empty);
                    Assert.Contains("Đề Thi Hoán Vị", d.All);
                }
                // Cleared before Close so that the check after the using block shows Close itself
                // writes back the question count, 3.
                PublicVars.RealNumOfQuests = -1;
                bank.Close();
            }
            Assert.Equal(3, PublicVars.RealNumOfQuests);
            // Printed papers are named SAMPLE_<paper number>_<code>.doc in ExamDir; the standard
            // paper's code is DECHUAN.
            object name = Path.Combine(PublicVars.ExamDir, "SAMPLE_" + nbr + "_DECHUAN.doc"), m = Type.Missing;
            string text = new Microsoft.Office.Interop.Word.ApplicationClass().Documents.Open(ref name, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m).Content.Text;
            // Word separates paragraphs with \r, so each question line "Câu i." is followed by its
            // four choices A to D in stored order, then the next question.
            Assert.Contains("Câu 1. Question 1 stem\rA. q1 a\rB. q1 b\rC. q1 c\rD. q1 d\rCâu 2. Question 2 stem\rA. q2 a", text);
        }

        [Fact]
        public void GenSwap_VersionsHoldEveryQuestionOnceAndAnswersMapBack()
        {
            // Six questions in three versions: both the table and the list's tree must hold three
            // versions.
            SwapList list = ListOf(6, 3);
            DataTable v = Versions();
            Assert.Equal(3, v.Rows.Count);
            Assert.Equal(3, Tree(list, "tvList").DataNodes.Count);
            foreach (DataRow r in v.Rows)
            {
                Assert.Equal(PublicVars.DefaultHeader, PubFuncs.ToGuid(r["HeaderID"]));
                DataTable q = Rows(r["PaperID"].ToString());
                // Sorting both sides shows each version holds every paper question exactly once,
                // whatever its order.
                Assert.Equal(questions.OrderBy(x => x), Order(r["PaperID"]).OrderBy(x => x));
                foreach (DataRow x in q.Rows)
                    Assert.Equal(new[] { 1, 2, 3, 4 }, Enumerable.Range(1, 4).Select(i => Convert.ToInt32(x["Answer" + i])).OrderBy(i => i));
                // dapanhv is the version's answer letter: 'C' - 'A' + 1 = 3 selects troncl3, which
                // must hold dapan. The right choice therefore maps back through the shuffle.
                foreach (DataRow s in DbConnect.Select("Select dapan, dapanhv, troncl1, troncl2, troncl3, troncl4 From _SwapInfo Where PaperID=" + PubFuncs.ToGuid(r["PaperID"])).Rows)
                    Assert.Equal(s["dapan"], s["troncl" + (s["dapanhv"].ToString()[0] - 'A' + 1)]);
            }
            list.Dispose();
        }

        [Fact]
        public void Codes_AreUniqueWithinThePaperAndARenameToATakenOneIsRefused()
        {
            // Two generation runs of ten versions each still give twenty distinct codes, so a code
            // is unique across runs, not only within one.
            SwapList list = ListOf(2, 10);
            Generate(list, 10);
            DataTable v = Versions();
            List<string> codes = v.Rows.Cast<DataRow>().Select(r => r["PaperNbr"].ToString()).ToList();
            Assert.Equal(20, codes.Distinct().Count());
            Assert.All(codes, c => Assert.Matches("^[0-9]{3}$", c));
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (ESwapPaper f = new ESwapPaper { PaperID = PubFuncs.ToGuid(v.Rows[0]["PaperID"]) })
            {
                TestEnv.Load(f);
                TestEnv.Get<TextBox>(f, "txtNbr").Text = codes[1];
                TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
                Assert.Contains("Mã đề thi có rồi!", d.All);
            }
            // Versions are ordered by code, so an equal list also shows no row was renamed.
            Assert.Equal(codes, Versions().Rows.Cast<DataRow>().Select(r => r["PaperNbr"].ToString()));
            list.Dispose();
        }

        [Fact]
        public void ESwapPaper_RenamesTheVersionItsKeyAndDropsTheOldPrint()
        {
            SwapList list = ListOf(2, 1);
            string nbr = PublicVars.CurPaper;
            Select(list, 0);
            // Saving first writes the version's dethi and hoanvi key rows under its current code;
            // the rename must then carry them to the new code.
            using (new Dialogs(DialogResult.OK)) TestEnv.Call(list, "bnSave_Click", null, EventArgs.Empty);
            DataRow v = Versions().Rows[0];
            string old = Path.Combine(PublicVars.ExamDir, "SAMPLE_" + nbr + "_" + v["PaperNbr"] + ".doc");
            File.WriteAllText(old, "x");
            using (Dialogs d = new Dialogs((Action<Form>)(f =>
            {
                TextBox t = TestEnv.Get<TextBox>(f, "txtNbr");
                t.Text = "ABC";
                // Setting Text alone leaves the bound value unchanged until validation; WriteValue
                // pushes "ABC" into the data source before OK is queued.
                t.DataBindings[0].WriteValue();
                f.BeginInvoke((Action)(() => TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty)));
            }), DialogResult.OK))
            {
                TestEnv.Call(list, "bnSwapEdit_Click", null, EventArgs.Empty);
                Assert.Contains("file đề thi cũ đã hủy", d.All);
            }
            Assert.Equal("ABC", Versions().Rows[0]["PaperNbr"]);
            Assert.Equal("ABC", ((SwapPaperNode)Tree(list, "tvList").DataNodes[0]).Nbr);
            // One dethi row and two hoanvi rows (one per question) now carry the new code "ABC".
            Assert.Equal(1, DbConnect.Select("Select * From dethi Where mamon=? And made='ABC'", new OleDbParameter("m", nbr)).Rows.Count);
            Assert.Equal(2, DbConnect.Select("Select * From hoanvi Where mamon=? And made='ABC'", new OleDbParameter("m", nbr)).Rows.Count);
            Assert.False(File.Exists(old));
            list.Dispose();
        }

        [Fact]
        public void DeleteSwap_RemovesTheSelectedVersionAndItsPrint()
        {
            SwapList list = ListOf(2, 2);
            string nbr = PublicVars.CurPaper;
            DataRow v = Versions().Rows[0];
            string file = Path.Combine(PublicVars.ExamDir, "SAMPLE_" + nbr + "_" + v["PaperNbr"] + ".doc");
            File.WriteAllText(file, "x");
            Select(list, 0);
            // Yes confirms the delete; the version, its question rows, its tree node and its print
            // file must all go.
            using (new Dialogs(DialogResult.Yes)) TestEnv.Call(list, "bnSwapDelete_Click", null, EventArgs.Empty);
            Assert.Single(Versions().Rows);
            Assert.Equal(0, Rows(v["PaperID"].ToString()).Rows.Count);
            Assert.Single(Tree(list, "tvList").DataNodes);
            Assert.False(File.Exists(file));
            list.Dispose();
        }

        [Fact]
        public void AutoSwap_ShufflesInMemoryUntilSaved()
        {
            // Eight questions make an identical shuffle unlikely; the check itself only needs the
            // same question set.
            SwapList list = ListOf(8, 1);
            Select(list, 0);
            List<string> stored = Order(Versions().Rows[0]["PaperID"]);
            TestEnv.Call(list, "bnAutoSwap_Click", null, EventArgs.Empty);
            // An unsaved shuffle enables Save and disables Print until it is stored.
            Assert.True(Enabled(list, "bnSave"));
            Assert.False(Enabled(list, "bnPrint"));
            Assert.Equal(questions.OrderBy(x => x), Tree(list, "tvSwap").DataNodes.Select(n => PubFuncs.ToGuid(n.Id)).OrderBy(x => x));
            // Answering No to the save prompt in CheckToSave discards the shuffle: the stored
            // order is unchanged and Save is disabled again.
            using (new Dialogs(DialogResult.No)) TestEnv.Call(list, "CheckToSave");
            Assert.Equal(stored, Order(Versions().Rows[0]["PaperID"]));
            Assert.False(Enabled(list, "bnSave"));
            list.Dispose();
        }

        [Fact]
        public void Save_StoresTheOrderAndRebuildsTheShuffleKey()
        {
            SwapList list = ListOf(5, 1);
            string nbr = PublicVars.CurPaper;
            Select(list, 0);
            TestEnv.Call(list, "bnAutoSwap_Click", null, EventArgs.Empty);
            // The shuffled order as tvSwap shows it, which Save must store as is.
            List<string> order = Tree(list, "tvSwap").DataNodes.Select(n => PubFuncs.ToGuid(n.Id)).ToList();
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestEnv.Call(list, "bnSave_Click", null, EventArgs.Empty);
                Assert.Contains("Đã lưu xong đề thi!", d.All);
            }
            DataRow v = Versions().Rows[0];
            Assert.Equal(order, Order(v["PaperID"]));
            OleDbParameter[] key = { new OleDbParameter("m", nbr), new OleDbParameter("d", v["PaperNbr"]) };
            Assert.Equal(1, DbConnect.Select("Select * From dethi Where mamon=? And made=?", key).Rows.Count);
            DataTable hv = DbConnect.Select("Select cauhoi, cautron From hoanvi Where mamon=? And made=? Order By cautron", key);
            // hoanvi maps each shuffled place cautron to the original number cauhoi. If the first
            // shuffled question is questions[3], the row with the lowest cautron has cauhoi 4.
            Assert.Equal(order.Select(q => Array.IndexOf(questions, q) + 1), hv.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["cauhoi"])));
            list.Dispose();
        }

        /// <summary>Drags question from of the version shown onto question to; gives the order that follows.</summary>
        private static List<string> Drag(PmtTree swap, int from, int to)
        {
            // Drops question node `from` on node `to` as a mouse drag would: the moved node is
            // selected and the DataObject carries it in an array.
            List<string> order = swap.DataNodes.Select(n => PubFuncs.ToGuid(n.Id)).ToList();
            TreeNodeAdv moved = swap.Root.Nodes[from], target = swap.Root.Nodes[to];
            swap.SelectedNode = moved;
            // Scans the tree's rows at x = 10 from the top for a point over the target node and
            // converts it to screen coordinates, the form DragEventArgs uses.
            System.Drawing.Point at = swap.PointToScreen(Enumerable.Range(0, swap.Height).Select(y => new System.Drawing.Point(10, y)).First(p => swap.GetNodeAt(p) == target));
            TestEnv.Call(swap, "OnDragDrop", new DragEventArgs(new DataObject(new[] { moved }), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move));
            // The expected order assumes `to` is below `from`. Dragging 3 onto 1 in [a,b,c,d]
            // gives [a,d,b,c,d] after the insert, then removing index 4 gives [a,d,b,c].
            order.Insert(to, order[from]);
            order.RemoveAt(from + 1);
            return order;
        }

        [Fact]
        public void DragAndDrop_MovesAQuestionOfAVersionAndSavesTheOrder()
        {
            SwapList list = ListOf(4, 1);
            Select(list, 0);
            // Moves the last of four questions to the second place.
            List<string> order = Drag(Tree(list, "tvSwap"), 3, 1);
            Assert.True(Enabled(list, "bnSave"));
            using (new Dialogs(DialogResult.OK)) TestEnv.Call(list, "bnSave_Click", null, EventArgs.Empty);
            Assert.Equal(order, Order(Versions().Rows[0]["PaperID"]));
            list.Dispose();
        }

        [Fact]
        public void MovedQuestionsAreSavedWhenAnotherVersionIsClicked()
        {
            SwapList list = ListOf(4, 2);
            Select(list, 0);
            List<string> order = Drag(Tree(list, "tvSwap"), 3, 1);
            // Yes accepts saving the unsaved move when another version is clicked, and OK
            // acknowledges the saved notice.
            using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
            {
                Select(list, 1);
                Assert.Contains("chưa lưu. Có lưu lại không?", d.All);
            }
            // The first version keeps the dragged order after the switch.
            Assert.Equal(order, Order(Tree(list, "tvList").DataNodes[0].Id));
            list.Dispose();
        }

        [Fact]
        public void SubOptions_ShowsAndKeepsThePapersOwnOptions()
        {
            MakePaper(2);
            MakePaper(2);
            // Only the second, current paper gets RoundMode and MarkOpt 4.
            DbConnect.ExecSql("Update Subject Set RoundMode=4, MarkOpt=4 Where SubjectNbr=?", new OleDbParameter("n", PublicVars.CurPaper));
            using (SubOptions f = new SubOptions { SubjectID = PublicVars.CurPaperID })
            {
                TestEnv.Load(f);
                // rad2 being checked shows the form loaded the paper's own RoundMode rather than a
                // default.
                Assert.True(TestEnv.Get<RadioButton>(f, "rad2").Checked);
                TestEnv.Call(f, "RunCmdDefault");
            }
            // After RunCmdDefault the paper's stored options are still 4 and 4.
            Assert.Equal(new object[] { 4, 4 }, DbConnect.Select("Select RoundMode, MarkOpt From Subject Where SubjectNbr=?", new OleDbParameter("n", PublicVars.CurPaper)).Rows[0].ItemArray);
        }

        [Fact]
        public void SwapAnswers_OrdersTheChoicesOfAQuestionByHand()
        {
            SwapList list = ListOf(2, 1);
            Select(list, 0);
            PmtTree swap = Tree(list, "tvSwap");
            // The first question of the version must be selected before the answer-swap dialog
            // opens for it.
            swap.Root.Nodes[0].IsSelected = true;
            QuestionNode q = (QuestionNode)swap.SelectedDataNode;
            string a1 = q.A1, a2 = q.A2;
            using (new Dialogs((Action<Form>)(f =>
            {
                // MoveAnswer(1) swaps the first two choices in the dialog before OK is pressed.
                TestEnv.Call(f, "MoveAnswer", 1);
                TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            })))
                TestEnv.Call(list, "mnuAnswerSwap_Click", null, EventArgs.Empty);
            // Comparing concatenations checks that A1 and A2 traded places in the shown question.
            Assert.Equal(a2 + a1, q.A1 + q.A2);
            using (new Dialogs(DialogResult.OK)) TestEnv.Call(list, "bnSave_Click", null, EventArgs.Empty);
            DataRow r = Rows(Versions().Rows[0]["PaperID"].ToString()).Rows[0];
            // Each shown choice starts with its original letter, so letter - 64 gives its original
            // number ('B' gives 2). After saving, Answer1 and Answer2 hold the two numbers in
            // swapped order.
            Assert.Equal(new[] { a2[0] - 64, a1[0] - 64 }, new[] { Convert.ToInt32(r["Answer1"]), Convert.ToInt32(r["Answer2"]) });
            list.Dispose();
        }

        private static object Locked()
        {
            return DbConnect.Select("Select Locked From Subject Where SubjectID=" + PublicVars.CurPaperID).Rows[0][0];
        }

        [Fact]
        public void LockAndUnlock_InTheVersionList()
        {
            // Locking from the list sets Subject.Locked, disables adding versions and enables
            // Unlock; unlocking reverses all three.
            SwapList list = ListOf(2, 1);
            TestEnv.Call(list, "bnLock_Click", null, EventArgs.Empty);
            Assert.Equal(true, Locked());
            Assert.False(Enabled(list, "bnSwapAdd"));
            Assert.True(Enabled(list, "bnUnLock"));
            TestEnv.Call(list, "bnUnLock_Click", null, EventArgs.Empty);
            Assert.Equal(false, Locked());
            Assert.True(Enabled(list, "bnSwapAdd"));
            list.Dispose();
        }

        [Fact]
        public void LockedPaper_RefusesChanges()
        {
            SwapList list = ListOf(2, 2);
            list.Dispose();
            SBank bank = new SBank();
            TestEnv.Load(bank);
            // Yes confirms the lock in the workbench. Every version must then be flagged locked
            // with today's date, and question picking is disabled.
            using (new Dialogs(DialogResult.Yes)) TestEnv.Call(bank, "bnLock_Click", null, EventArgs.Empty);
            Assert.True(PublicVars.IsLocked);
            Assert.All(DbConnect.Select("Select LockedYN, LockedDate From SwapPaper Where SubjectID=" + PublicVars.CurPaperID).Rows.Cast<DataRow>(),
                r => { Assert.Equal(true, r[0]); Assert.Equal(DateTime.Today, r[1]); });
            Assert.False(Enabled(bank, "bnChoose"));
            // A list opened while the paper is locked must disable every control that changes
            // versions, including its own Lock button.
            list = OpenList();
            Select(list, 0);
            foreach (string bn in new[] { "bnSwapAdd", "bnSwapDelete", "bnSwapEdit", "bnAutoSwap", "bnLock" })
                Assert.False(Enabled(list, bn), bn);
            list.Dispose();
            // A second click on the workbench's lock button unlocks the paper and clears the
            // versions' flags.
            TestEnv.Call(bank, "bnLock_Click", null, EventArgs.Empty);
            Assert.False(PublicVars.IsLocked);
            Assert.Equal(false, DbConnect.Select("Select LockedYN From SwapPaper Where SubjectID=" + PublicVars.CurPaperID).Rows[0][0]);
            bank.Dispose();
        }

        [Fact]
        public void KeepAnswerOrder_LeavesTheChoicesOfEveryVersionInPlace()
        {
            MakePaper(4);
            SwapList list = OpenList();
            CheckBox keep = TestEnv.Get<CheckBox>(list, "chkLock");
            // Setting Checked alone does not run the click handler, so chkLock_Click is called to
            // store the option, which lands in Subject.Double1 as 1.0.
            keep.Checked = true;
            TestEnv.Call(list, "chkLock_Click", null, EventArgs.Empty);
            Assert.Equal(1.0, DbConnect.Select("Select Double1 From Subject Where SubjectID=" + PublicVars.CurPaperID).Rows[0][0]);
            Generate(list, 2);
            // Once versions exist the option can no longer be changed.
            Assert.False(keep.Enabled);
            foreach (DataRow v in Versions().Rows)
                Assert.All(Rows(v["PaperID"].ToString()).Rows.Cast<DataRow>(), r => Assert.Equal("1234", "" + r["Answer1"] + r["Answer2"] + r["Answer3"] + r["Answer4"]));
            list.Dispose();
        }

        [Fact]
        public void Export_WritesTheAnswerKeysOfAllVersions()
        {
            SwapList list = ListOf(3, 2);
            string nbr = PublicVars.CurPaper;
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                // The OK answer acknowledges the message naming the answer-key workbook; the three
                // other workbooks must be written beside it.
                TestEnv.Call(list, "bnExport_Click", null, EventArgs.Empty);
                Assert.Contains("_dapancacmade.xls", d.All);
            }
            string prefix = Path.Combine(PublicVars.ExamDir, "SAMPLE_" + nbr);
            foreach (string s in new[] { "_tronde", "_dapandechuan", "_dethi" }) Assert.True(File.Exists(prefix + s + ".xls"), s);
            NPOI.SS.UserModel.ISheet sheet;
            using (FileStream fs = File.OpenRead(prefix + "_dapancacmade.xls")) sheet = new HSSFWorkbook(fs).GetSheetAt(0);
            Assert.Equal("mamon made cautron dapan", string.Join(" ", sheet.GetRow(0).Cells.Select(c => c.StringCellValue)));
            DataTable key = DbConnect.Select("Select SWPaperNbr, cautron, dapanhv From _SwapInfo Where SPPaperNbr=? Order By SWPaperNbr, cautron", new OleDbParameter("p", nbr));
            // Row 0 is the header, so two versions of three questions give data rows 1 to 6 and a
            // LastRowNum of 6.
            Assert.Equal(6, sheet.LastRowNum);
            // Rows follow _SwapInfo sorted by version code, then shuffled place: column 1 is the
            // code (made) and column 3 the answer letter (dapan).
            for (int i = 0; i < 6; i++)
                Assert.Equal(key.Rows[i]["SWPaperNbr"] + " " + key.Rows[i]["dapanhv"], sheet.GetRow(i + 1).GetCell(1).StringCellValue + " " + sheet.GetRow(i + 1).GetCell(3).StringCellValue);
            list.Dispose();
        }

        [Fact]
        public void OpenFile_ShowsThePrintedVersionInWord()
        {
            SwapList list = ListOf(2, 1);
            string nbr = PublicVars.CurPaper;
            Select(list, 0);
            string code = Versions().Rows[0]["PaperNbr"].ToString();
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                // Before the version is printed, opening its file only reports that the print is
                // missing.
                TestEnv.Call(list, "mnuOpenfile_Click", null, EventArgs.Empty);
                Assert.Contains("Chưa in đề hoán vị " + code, d.All);
            }
            string name = "SAMPLE_" + nbr + "_" + code + ".doc";
            // A small RTF file under the print name is enough for the viewer to open.
            File.WriteAllText(Path.Combine(PublicVars.ExamDir, name), @"{\rtf1\ansi Printed version}");
            TestEnv.Call(list, "mnuOpenfile_Click", null, EventArgs.Empty);
            // The viewer is found among the open forms by its title, which is the file name, and
            // its first control shows the file's text.
            Form word = Application.OpenForms.Cast<Form>().Single(f => f.Text == name);
            Assert.True(word.Visible);
            Assert.Contains("Printed version", word.Controls[0].Text);
            word.Dispose();
            list.Dispose();
        }

        [Fact]
        public void ESwapEditor_ReshufflesAndSavesOneVersion()
        {
            SwapList list = ListOf(4, 1);
            string nbr = PublicVars.CurPaper;
            // The list is only needed to create the version, so it is closed before the editor
            // opens.
            list.Dispose();
            DataRow v = Versions().Rows[0];
            string std = PubFuncs.GetNewGUID();
            // The editor needs the version linked to a standard paper whose SamplePaper is this
            // paper; these three statements build that chain.
            DbConnect.ExecSql("Insert Into SamplePaper (PaperID, NoOfAnswers) Values (" + PublicVars.CurPaperID + ",4)");
            DbConnect.ExecSql("Insert Into StdPaper (PaperID, SamplePaperID) Values (" + std + "," + PublicVars.CurPaperID + ")");
            DbConnect.ExecSql("Update SwapPaper Set StdPaperID=" + std + " Where PaperID=" + PubFuncs.ToGuid(v["PaperID"]));
            using (ESwapEditor ed = new ESwapEditor { PaperID = PubFuncs.ToGuid(v["PaperID"]) })
            {
                TestEnv.Load(ed);
                // The standard side shows all four paper questions.
                Assert.Equal(4, Tree(ed, "tvStd").DataNodes.Count);
                TestEnv.Call(ed, "bnRandom_Click", null, EventArgs.Empty);
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    TestEnv.Call(ed, "bnSave_Click", null, EventArgs.Empty);
                    Assert.Contains("Đã lưu xong đề thi!", d.All);
                }
                // Save stores exactly the order tvSwap shows after the reshuffle.
                Assert.Equal(Tree(ed, "tvSwap").DataNodes.Select(n => PubFuncs.ToGuid(n.Id)), Order(v["PaperID"]));
            }
            // The shuffle key has one hoanvi row per question under the version's code.
            Assert.Equal(4, DbConnect.Select("Select * From hoanvi Where mamon=? And made=?", new OleDbParameter("m", nbr), new OleDbParameter("d", v["PaperNbr"])).Rows.Count);
            // Another start of the program draws other swaps.
            int[] first = StartAndDraw();
            // The pause spaces the two fresh starts apart before the second draw.
            System.Threading.Thread.Sleep(50);
            Assert.NotEqual(first, StartAndDraw());
        }

        /// <summary>The first draws of the swaps' random sequence in a fresh start (a new application domain).</summary>
        private static int[] StartAndDraw()
        {
            // A new application domain with the current setup acts as a fresh start: ESwapEditor's
            // statics are set up again inside it.
            AppDomain start = AppDomain.CreateDomain("start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                start.DoCallBack(() =>
                {
                    // Reads ESwapEditor's private static random source inside the new domain and
                    // takes its first eight draws below 1000.
                    Random rand = (Random)typeof(ESwapEditor).GetField("rand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                    AppDomain.CurrentDomain.SetData("draws", Enumerable.Range(0, 8).Select(i => rand.Next(1000)).ToArray());
                });
                // The draws travel back through the domain's data slot, as an int[] can cross
                // domains; the domain is unloaded even when a step throws.
                return (int[])start.GetData("draws");
            }
            finally
            {
                AppDomain.Unload(start);
            }
        }

        [Fact]
        public void GetQuestions_PicksBankQuestionsByHand()
        {
            // An empty paper that plans two questions, picked from a three-question bank of the
            // default unit.
            MakePaper(0, 2);
            string[] bank = MakeBank(3, PublicVars.DefaultClass);
            SBank sb = new SBank();
            TestEnv.Load(sb);
            Choose(sb, f =>
            {
                PmtTree left = Tree(f, "tvLeft");
                Assert.Equal(3, left.DataNodes.Count);
                // The picker keys its nodes by the Guid's string form, so the bank IDs are parsed
                // through Guid before the lookup.
                left.FindNodeAdv(new Guid(bank[2]).ToString()).IsSelected = true;
                left.FindNodeAdv(new Guid(bank[0]).ToString()).IsSelected = true;
                // Double-clicking moves the selected bank questions to the paper, leaving one on
                // the left.
                TestEnv.Call(f, "tvLeft_NodeMouseDoubleClick", null, null);
                Assert.Single(left.DataNodes);
            });
            Assert.Equal(new[] { bank[0], bank[2] }.OrderBy(x => x), PaperQuestions().OrderBy(x => x));
            // Only the two picked questions, bank[0] and bank[2], are marked used once.
            Assert.Equal(new[] { 1, 0, 1 }, bank.Select(Used));
            Assert.Equal(2, sb.tvMain.DataNodes.Count);
            // The workbench tree and the real question count follow the picked questions.
            Assert.Equal(2, PublicVars.RealNumOfQuests);
            sb.Dispose();
        }

        [Fact]
        public void GetQuestions_DropsQuestionsFromThePaperOnSave()
        {
            MakePaper(0, 2);
            string[] bank = MakeBank(2, PublicVars.DefaultClass);
            SBank sb = new SBank();
            TestEnv.Load(sb);
            Choose(sb, f =>
            {
                // Selects every bank question and moves them all to the paper in one step.
                foreach (TreeNodeAdv n in Tree(f, "tvLeft").Root.Nodes.ToList()) n.IsSelected = true;
                TestEnv.Call(f, "mnuSelect_Click", null, EventArgs.Empty);
            });
            Assert.Equal(2, PaperQuestions().Count);
            string removed = null;
            Choose(sb, f =>
            {
                Tree(f, "tvMain").Root.Nodes[0].IsSelected = true;
                removed = PubFuncs.ToGuid(Tree(f, "tvMain").SelectedDataNode.Id);
                // Removing the first paper question; the trailing Yes answers the prompt that OK
                // raises before saving.
                TestEnv.Call(f, "mnuRemove_Click", null, EventArgs.Empty);
            }, DialogResult.Yes);
            // The remaining question stays in bank order, and the removed one's Used count returns
            // to 0.
            Assert.Equal(bank.Where(b => b != removed), PaperQuestions());
            Assert.Equal(bank.Select(b => b == removed ? 0 : 1), bank.Select(Used));
            Assert.Equal(1, PublicVars.RealNumOfQuests);
            sb.Dispose();
        }

        [Fact]
        public void GetQuestions_AutoSelectsFromAMatrixOnlyUnusedQuestions()
        {
            MakePaper(0, 3);
            string cls = PubFuncs.GetNewGUID(), m = PubFuncs.GetNewGUID();
            string[] bank = MakeBank(5, cls);
            // The unit and matrix belong to the bank subject, so MakeBank must run first to set
            // SubParentID.
            DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (" + cls + ",'01','Chuong 1'," + PublicVars.SubParentID + ")", DbConnect.CnMain);
            DbConnect.ExecSql("Insert Into Matrix (MatrixID, MatrixNbr, Descr, NoOfQuestions, SubjectID) Values (" + m + ",'M1','Giua ky',3," + PublicVars.SubParentID + ")", DbConnect.CnMain);
            // The matrix asks for three questions of unit cls; with bank[0] already used, exactly
            // four are free to choose from.
            DbConnect.ExecSql("Insert Into MatrixDetail (MatrixID, ClassID, Num, Type) Values (" + m + "," + cls + ",3,0)", DbConnect.CnMain);
            DbConnect.ExecSql("Update Question Set Used=1 Where QuestionID=" + bank[0], DbConnect.CnMain);
            SBank sb = new SBank();
            TestEnv.Load(sb);
            Choose(sb, f => TestEnv.Call(f, "bnAutoSelect_Click", null, EventArgs.Empty), (Action<Form>)(d =>
            {
                // chkFreeOnly limits auto-selection to unused questions, so bank[0] must not be
                // chosen and each chosen question ends up used once.
                TestEnv.Get<CheckBox>(d, "chkFreeOnly").Checked = true;
                TestEnv.Call(d, "bnOK_Click", null, EventArgs.Empty);
            }));
            List<string> chosen = PaperQuestions();
            Assert.Equal(3, chosen.Count);
            Assert.DoesNotContain(bank[0], chosen);
            Assert.All(chosen, q => Assert.Equal(1, Used(q)));
            sb.Dispose();
        }

        [Fact]
        public void AutoSelect_AnEasyOrHardMatrixKeepsTheUnitsQuotaAndOpensAgainWhenSaved()
        {
            MakePaper(0, 4);
            string cls = PubFuncs.GetNewGUID(), m = PubFuncs.GetNewGUID();
            string[] bank = MakeBank(8, cls);
            // Two questions of level 1, three of level 2, three of level 5.
            for (int i = 0; i < 8; i++)
                DbConnect.ExecSql("Update Question Set DiffID=" + (i < 2 ? 1 : i < 5 ? 2 : 5) + " Where QuestionID=" + bank[i], DbConnect.CnMain);
            DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (" + cls + ",'01','Chuong 1'," + PublicVars.SubParentID + ")", DbConnect.CnMain);
            DbConnect.ExecSql("Insert Into Matrix (MatrixID, MatrixNbr, Descr, NoOfQuestions, SubjectID) Values (" + m + ",'M1','Giua ky',4," + PublicVars.SubParentID + ")", DbConnect.CnMain);
            DbConnect.ExecSql("Insert Into MatrixDetail (MatrixID, ClassID, Num, Type) Values (" + m + "," + cls + ",4,0)", DbConnect.CnMain);
            SBank sb = new SBank();
            TestEnv.Load(sb);
            int easy = 0, hard = 0;
            Choose(sb, f => TestEnv.Call(f, "bnAutoSelect_Click", null, EventArgs.Empty), (Action<Form>)(d =>
            {
                // The difficulty slider changes how the unit's quota is split across levels;
                // CountQuest totals the grid for the current setting.
                PmtSoft.Windows.Forms.PmtColorSlider track = TestEnv.Get<PmtSoft.Windows.Forms.PmtColorSlider>(d, "track1");
                DataGridView g = TestEnv.Get<DataGridView>(d, "grdMain");
                track.Value = 2;    // the easiest setting
                easy = ((QBank.MatrixDetail)d).CountQuest(g);
                track.Value = 10;   // the hardest
                hard = ((QBank.MatrixDetail)d).CountQuest(g);
                TestEnv.Call(d, "bnOK_Click", null, EventArgs.Empty);
            }), DialogResult.Yes);   // kept, should the count differ from the plan
            // Both the easiest and the hardest settings still give the unit's quota of four.
            Assert.Equal(4, easy);
            Assert.Equal(4, hard);
            Assert.Equal(4, PaperQuestions().Count);
            // The matrix is now saved per level: it opens with the unit's whole quota.
            object quota = null;
            Choose(sb, f => TestEnv.Call(f, "bnAutoSelect_Click", null, EventArgs.Empty), (Action<Form>)(d =>
            {
                // Reopening after the save reads the first grid row's SumRow, which must be the
                // unit's whole quota of four; Cancel leaves the paper unchanged.
                quota = ((DataTable)TestEnv.Get<DataGridView>(d, "grdMain").DataSource).Rows[0]["SumRow"];
                d.DialogResult = DialogResult.Cancel;
            }));
            Assert.Equal(4, quota);
            sb.Dispose();
        }
    }
}
