/*
 * Checks the print forms against one paper in the SAMPLE exam. MakePaper builds it from the first
 * instance's constructor: three four-choice questions and two shuffled versions, 101 and 102.
 * Orders and Choices give each version's question order and choice layout. Each test shows or
 * loads a form while Dialogs supplies its answers. The Word document the form saved in ExamDir is
 * then opened through Word interop and its text checked: AssertInOrder checks sequences, and Key
 * builds the expected answer letters. The paper lives in static fields, so every test shares it
 * and each constructor makes it the current paper.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelvaRa.Entity;
using SelvaRa.Print;
using SelvaRa.TreeHelper;
using Xunit;
using Word = Microsoft.Office.Interop.Word;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The print forms write a paper of the SAMPLE exam (three questions, versions 101 and 102) into
    /// Word documents through the program's templates; the documents are read back.
    /// </summary>
    public class PrintTests
    {
        // Version 101 puts the questions in the order 3, 1, 2 and shows their choices as 2, 1, 4, 3;
        // 102 puts them as 2, 3, 1 with the choices unmoved. Question i's right choice is i.
        private static readonly int[][] Orders = { new[] { 3, 1, 2 }, new[] { 2, 3, 1 } };
        /// <summary>
        /// Choices[v][k] is the original choice number shown at letter k. Version 101's {2,1,4,3}
        /// shows choice b at A and a at B.
        /// </summary>
        private static readonly int[][] Choices = { new[] { 2, 1, 4, 3 }, new[] { 1, 2, 3, 4 } };
        /// <summary>
        /// Static and null until MakePaper runs, so the paper is built once and reused by every
        /// later instance.
        /// </summary>
        private static string nbr;
        private static string[] versions;
        private static string[] questions;

        public PrintTests()
        {
            TestEnv.Start();
            if (nbr == null) MakePaper();
            PublicVars.CurPaper = nbr;
            // The tooltip provider's static connection is set to the default connection, where the
            // paper's rows were written.
            ToolTipProvider.conn = DbConnect.Connection;
        }

        private static byte[] Rtf(string text)
        {
            // Wraps plain text in a minimal RTF document, UTF-8 encoded, the way the question and
            // choice columns are filled here.
            return Encoding.UTF8.GetBytes(@"{\rtf1\ansi " + text + "}");
        }

        private static void MakePaper()
        {
            nbr = "PR" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            string sub = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions, NoOfAnswers, ExecutingTimeAmt, TemplateID, HeaderID, FooterID) Values ("
                + sub + ",?,'Dia ly',3,4,45," + PublicVars.DefaultTemplate + "," + PublicVars.DefaultHeader + "," + PublicVars.DefaultFooter + ")", new OleDbParameter("nbr", nbr));
            questions = new string[3];
            for (int i = 1; i <= 3; i++)
            {
                questions[i - 1] = PubFuncs.GetNewGUID();
                // Question i gets number 000i, TheAnswer i (its right choice is i), TestOrderNo i
                // and group 0. Its stem and choices are RTF text that the printed documents are
                // searched for.
                DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, Question, Answer1, Answer2, Answer3, Answer4, NoOfAnswers, TheAnswer, TestOrderNo, GroupNo) Values ("
                    + questions[i - 1] + ",'000" + i + "'," + sub + "," + sub + ",?,?,?,?,?,4," + i + "," + i + ",0)",
                    new OleDbParameter("q", Rtf("Question " + i + " stem")), new OleDbParameter("a1", Rtf("q" + i + " choice a")),
                    new OleDbParameter("a2", Rtf("q" + i + " choice b")), new OleDbParameter("a3", Rtf("q" + i + " choice c")), new OleDbParameter("a4", Rtf("q" + i + " choice d")));
            }
            versions = new string[2];
            for (int v = 0; v < 2; v++)
            {
                versions[v] = PubFuncs.GetNewGUID();
                DbConnect.ExecSql("Insert Into SwapPaper (PaperID, PaperNbr, SubjectID) Values (" + versions[v] + ",'10" + (v + 1) + "'," + sub + ")");
                // OrderNo o+1 holds question Orders[v][o], and the four Answer columns hold
                // Choices[v]. Version 101's first row is question 3 with answers 2,1,4,3.
                for (int o = 0; o < 3; o++)
                    DbConnect.ExecSql("Insert Into SwapPaperQuestion (PaperID, QuestionID, OrderNo, Answer1, Answer2, Answer3, Answer4) Values ("
                        + versions[v] + "," + questions[Orders[v][o] - 1] + "," + (o + 1) + "," + string.Join(",", Choices[v]) + ")");
            }
        }

        /// <summary>The key of a version: for each of its questions, the letter its right choice shows at.</summary>
        private static string Key(int v)
        {
            string key = "";
            // Each question's letter is 'A' plus the index of its right choice. Version 101:
            // question 3 is at index 3 (D), 1 at 1 (B), 2 at 0 (A), giving "DBA". Version 102
            // gives "BCA".
            foreach (int q in Orders[v]) key += (char)('A' + Array.IndexOf(Choices[v], q));
            return key;
        }

        private static Word.Document Open(string file)
        {
            Assert.True(File.Exists(file), file);
            // Documents.Open takes sixteen ref arguments. All but the file name get Type.Missing,
            // which leaves them at Word's defaults. Each call starts its own Word application.
            object name = file, m = Type.Missing;
            return new Word.ApplicationClass().Documents.Open(ref name, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m, ref m);
        }

        private static string Saved(string name)
        {
            // Builds names like SAMPLE_PRxxxxxx_101.doc in ExamDir.
            return Path.Combine(PublicVars.ExamDir, PublicVars.CurExam + "_" + nbr + "_" + name);
        }

        private static void AssertInOrder(string text, params string[] parts)
        {
            // Each part is searched from one past the previous match, so parts must appear in the
            // given order. A missing part gives -1, which fails next > at.
            int at = -1;
            foreach (string p in parts)
            {
                int next = text.IndexOf(p, at + 1, StringComparison.Ordinal);
                Assert.True(next > at, "'" + p + "' not after position " + at + " in:\n" + text);
                at = next;
            }
        }

        [Fact]
        public void PrintStdSwap_WritesTheVersionFromTheDefaultTemplateWithFilledFields()
        {
            // As SwapList prints the selected versions: all but the last window close themselves.
            using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.Cancel))
            {
                // v runs from 1 down to 0, so 102 is printed first with NumPages 1, then 101 with
                // NumPages 2.
                for (int v = 1; v >= 0; v--)
                    using (PrintStdSwap form = new PrintStdSwap { SwapOrStd = "Swap", PaperIDs = new[] { versions[v] }, CloseWhenLoaded = v == 1, NumPages = 2 - v })
                    {
                        form.ShowDialog();
                        Assert.False(form.BrokenByUser);
                    }
                Assert.Contains("Đã lưu các đề thi vào", d.All);
            }
            Assert.Contains("Question 2 stem\r", Open(Saved("102.doc")).Content.Text);
            Word.Document doc = Open(Saved("101.doc"));
            string text = doc.Content.Text;
            // 101 starts with question 3, with its choices shown b, a, d, c as Choices {2,1,4,3}
            // lays them out. Questions 1 and 2 follow.
            AssertInOrder(text, "SAMPLE\r", "ĐỀ THI MÔN Dia ly\r", "Thời gian làm bài: 45 phút; (3 câu", "Mã đề thi 101\r",
                "Câu 1. Question 3 stem\rA. q3 choice b\rB. q3 choice a\rC. q3 choice d\rD. q3 choice c\r",
                "Câu 2. Question 1 stem\rA. q1 choice b", "Câu 3. Question 2 stem", "HẾT");
            // The header and footer templates are filled with the exam code, the subject name and
            // the version number.
            Assert.Equal("SAMPLE - Môn Dia ly\r", doc.Sections[0].Headers[0].Range.Text);
            Assert.Equal("Mã đề thi 101 - Trang\r", doc.Sections[0].Footers[0].Range.Text);
        }

        [Fact]
        public void PrintStdSwap_ForWebStoresThePageAndTheKeyInSwapPaper()
        {
            using (Dialogs d = new Dialogs())
            using (PrintStdSwap form = new PrintStdSwap { SwapOrStd = "Swap", PaperIDs = new[] { versions[1] }, ForWeb = true })
            {
                form.ShowDialog();
                // The web output raises no message at all.
                Assert.Empty(d.Seen);
            }
            DataRow row = DbConnect.Select("Select Content, LockedBy From SwapPaper Where PaperID=" + versions[1]).Rows[0];
            // LockedBy holds version 102's answer key, "BCA".
            Assert.Equal(Key(1), row["LockedBy"]);
            string page = Encoding.UTF8.GetString((byte[])row["Content"]);
            // Content holds the page with questions in 102's order: 2, 3, 1.
            AssertInOrder(page, "Question 2 stem", "Question 3 stem", "Question 1 stem");
        }

        [Fact]
        public void ShowTTDeHoanvi_ShowsWhereEachQuestionAndChoiceWent()
        {
            new Report().ShowTTDeHoanvi(versions[0]);
            // The most recently opened form is taken to be the report preview.
            Form preview = Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.Equal("TTDeHoanvi", preview.Text);
            string text = "";
            foreach (Control c in preview.Controls) if (c is TextBox) text += c.Text;
            preview.Close();
            // Runs of spaces are collapsed before matching. Each line reads as: version, original
            // question, its new position, the choice layout B A D C, then the original and shown
            // right letter. For example, question 3 moved to position 1 and its answer C now shows
            // as D.
            AssertInOrder(System.Text.RegularExpressions.Regex.Replace(text, " +", " "), "THÔNG TIN ĐỀ HOÁN VỊ", "Môn thi: " + nbr,
                "101 1 2 B A D C A B", "101 2 3 B A D C B A", "101 3 1 B A D C C D");
        }

        [Fact]
        public void PrintCard_AnswerKeyShadesTheRightChoiceOfEachVersion()
        {
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (PrintCard form = new PrintCard("QPrintPreview.doc") { PaperID = versions[0] + "," + versions[1], IsAnswer = true })
            {
                TestEnv.Load(form);
                Assert.Contains("phieudapan.doc", d.All);
            }
            Word.Document doc = Open(Saved("phieudapan.doc"));
            string text = doc.Content.Text;
            for (int v = 0; v < 2; v++)
            {
                // For each version, this finds the grid header "\t1\t2\t3" after that version's
                // "Mã đề" label. The next four lines are rows A to D with one empty position per
                // question.
                int at = text.IndexOf("\t1\t2\t3\r", text.IndexOf("Mã đề: 10" + (v + 1)), StringComparison.Ordinal);
                string key = "";
                for (int q = 1; q <= 3; q++)
                {
                    int line = at;
                    for (char letter = 'A'; letter <= 'D'; letter++)
                    {
                        line = text.IndexOf('\r', line) + 1;
                        Assert.Equal(letter + "\t\t\t\r", text.Substring(line, 5));
                        Word.Range cell = doc.Content;
                        // For question q the collapsed range is placed after the row letter and q
                        // tabs, offsets 2, 3 and 4 of the line.
                        cell.SetRange(line + 1 + q, line + 1 + q);
                        // Exactly one shaded letter per question is expected, so key gets one
                        // letter per question in position order. For 101 it should read "DBA".
                        if (cell.Shading.BackgroundPatternColor == PrintCardOption.AnswerColor) key += letter;
                    }
                }
                Assert.Equal(Key(v), key);
            }
        }

        [Fact]
        public void PrintBank_WritesTheOriginalPaperWithDetailsAndKey()
        {
            using (Dialogs d = new Dialogs(DialogResult.OK))
            using (PrintBank form = new PrintBank())
            {
                // Sends the three questions in insertion order, 0001 to 0003.
                form.list = Array.ConvertAll(questions, id => new QuestionNode(id));
                TestEnv.Load(form);
                Assert.Contains("_DEGOC.doc", d.All);
            }
            string text = Open(Saved("DEGOC.doc")).Content.Text;
            // The original paper keeps bank order and unshuffled choices, with key letters A, B
            // and C from TheAnswer 1, 2 and 3. The subject name is printed upper-cased, DIA LY.
            AssertInOrder(text, "Kỳ thi: SAMPLE\rMôn thi: DIA LY", "Câu hỏi 0001\r", "Đáp án: A\rNội dung câu hỏi\rQuestion 1 stem\rA. q1 choice a",
                "Câu hỏi 0002", "Đáp án: B", "Question 2 stem", "Câu hỏi 0003", "Đáp án: C", "D. q3 choice d");
        }
    }
}
