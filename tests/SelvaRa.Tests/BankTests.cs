/*
 * Drives the program's subject catalogue, question bank, matrix and question-editor windows on
 * rows that each test inserts for itself, with fresh codes, into the CnMain database. Each test
 * opens a form and calls its private handlers by name through TestEnv. It answers the modal
 * windows those handlers raise with a Dialogs object, created in a using block before the call,
 * that holds either a per-window action or a queued DialogResult, and it checks the texts
 * collected in All. It then reads the rows or the tree back. PublicVars fields and
 * ToolTipProvider.conn are static state that each test sets before opening a form. Paper rows go
 * through the DbConnect overloads that take no CnMain.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Microsoft.Office.Interop.Word;
using SelvaRa.Lists;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using Xunit;
using DataTable = System.Data.DataTable;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The subject catalogue, the question bank, the matrices and the question editor, driven as
    /// the catalogue window opens them, on System.dat rows each test makes for itself.
    /// </summary>
    public class BankTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestEnv.Start runs once ahead of each
        /// test.
        /// </summary>
        public BankTests()
        {
            TestEnv.Start();
        }

        private static string Code()
        {
            // The "N" format gives 32 hex digits with no hyphens, so the code is "T" plus six of
            // them, for example "T3f9a0c". A fresh code per row keeps each test's subject and
            // matrix numbers clear of rows left by earlier tests.
            return "T" + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        private static string NewSubject(string nbr)
        {
            // Inserts only the Subject row, with Descr "Môn " + nbr, and returns its new id. No
            // unit "00" is made here, unlike adding a subject through the catalogue in
            // AddSubjectWithItsDefaultUnit.
            string id = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (?,?,?)", DbConnect.CnMain,
                new OleDbParameter("id", id), new OleDbParameter("nbr", nbr), new OleDbParameter("d", "Môn " + nbr));
            return id;
        }

        private static string NewClass(string sub, string nbr)
        {
            string id = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (?,?,?,?)", DbConnect.CnMain,
                new OleDbParameter("id", id), new OleDbParameter("nbr", nbr), new OleDbParameter("d", "Đơn vị " + nbr), new OleDbParameter("s", sub));
            return id;
        }

        private static DataTable Sys(string sql, params object[] values)
        {
            // Every value becomes a parameter named "p". OleDb binds "?" markers by position, not
            // by name, so the values must follow the order of the markers in sql.
            OleDbParameter[] ps = Array.ConvertAll(values, v => new OleDbParameter("p", v));
            return DbConnect.Select(sql, DbConnect.CnMain, ps);
        }

        /// <summary>Fills an editor's text boxes (in the order given) and runs its OK handler.</summary>
        private static Action<Form> Fill(params string[] fieldsAndValues)
        {
            return f =>
            {
                // The array is read in pairs: an even index holds a control name and the next
                // index holds its text. An odd length would index past the end.
                for (int i = 0; i < fieldsAndValues.Length; i += 2)
                    TestEnv.Get<Control>(f, fieldsAndValues[i]).Text = fieldsAndValues[i + 1];
                // The OK handler is called with a null sender, after every text is in place.
                TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            };
        }

        private static SubjectList Catalogue(string selectId)
        {
            // The form is shown before any node is selected. The menu handlers called afterwards
            // act on the selection made here, and the caller disposes the form.
            SubjectList f = new SubjectList();
            f.Show();
            if (selectId != null) f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(selectId);
            return f;
        }

        private static string NewMatrix(string sub, string nbr, int count)
        {
            // NoOfQuestions is set to count. Some tests later expect the detail grid to change
            // this total.
            string id = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Matrix (MatrixID, MatrixNbr, Descr, NoOfQuestions, SubjectID) Values (?,?,?,?,?)", DbConnect.CnMain,
                new OleDbParameter("id", id), new OleDbParameter("n", nbr), new OleDbParameter("d", "Ma trận " + nbr),
                new OleDbParameter("c", count), new OleDbParameter("s", sub));
            return id;
        }

        [Fact]
        public void BankOfTheSelectedSubjectListsItsQuestions()
        {
            string sub = NewSubject(Code());
            // The question has 4 answers and TheAnswer 2, so the bank node is expected to show the
            // letter "B".
            string q = PubFuncs.GetNewGUID();
            DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, NoOfAnswers, TheAnswer) Values (?,'0001',?,?,4,2)", DbConnect.CnMain,
                new OleDbParameter("id", q), new OleDbParameter("s", sub), new OleDbParameter("o", sub));
            // The action runs on the bank window. It reads the node while the window is open and
            // then closes it, so that mnuBank_Click returns. new Guid(q).ToString() puts the id
            // into Guid's lowercase hyphenated form before the search.
            QuestionNode node = null;
            using (SubjectList f = Catalogue(sub))
            using (new Dialogs(new Action<Form>(b => { node = (QuestionNode)TestEnv.Get<PmtTree>(b, "tvMain").FindNode(new Guid(q).ToString()); b.Close(); })))
                TestEnv.Call(f, "mnuBank_Click", null, EventArgs.Empty);
            // Opening the bank from the catalogue is expected to set SubParentID to the selected
            // subject, with exactly this one question counted.
            Assert.Equal(sub, PublicVars.SubParentID);
            Assert.Equal("B", node.TheAnswer);
            Assert.Equal(1, QBank.QBank.QuestionCount);
        }

        [Fact]
        public void MatricesOfTheSelectedSubject()
        {
            string sub = NewSubject(Code());
            string m = NewMatrix(sub, Code(), 10);
            Node node = null;
            using (SubjectList f = Catalogue(sub))
            using (new Dialogs(new Action<Form>(b => { node = ((QBank.MatrixList)b).tvMain.FindNode(m); b.Close(); })))
                TestEnv.Call(f, "mnuMatrix_Click", null, EventArgs.Empty);
            Assert.IsType<MatrixNode>(node);
        }

        [Fact]
        public void AddEditDeleteMatrix()
        {
            // SubParentID and SubParentDescr are set before the list is created. The query at the
            // Matrix table below filters on this SubjectID.
            PublicVars.SubParentID = NewSubject(Code());
            PublicVars.SubParentDescr = "Toán";
            string nbr = Code();
            using (QBank.MatrixList f = new QBank.MatrixList())
            {
                f.Show();
                using (new Dialogs(new Action<Form>(e =>
                {
                    TestEnv.Get<Control>(e, "txtNbr").Text = nbr;
                    TestEnv.Get<Control>(e, "txtDescr").Text = "Giữa kỳ";
                    // The count of 30 entered here is the value checked in NoOfQuestions just
                    // after the add.
                    TestEnv.Get<NumericUpDown>(e, "nNoOfQuestions").Value = 30;
                    TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
                })))
                    TestEnv.Call(f, "mnuitAddSubject_Click", null, EventArgs.Empty);
                DataTable t = Sys("Select MatrixID, Descr, NoOfQuestions From Matrix Where MatrixNbr=? And SubjectID=?", nbr, PublicVars.SubParentID);
                Assert.Equal(30, t.Rows[0]["NoOfQuestions"]);
                // other becomes the number of a matrix under a different subject. Renaming this
                // matrix to it must still be refused, so matrix numbers are expected to clash
                // across subjects.
                string id = PubFuncs.ToGuid(t.Rows[0][0]), other = Code();
                NewMatrix(NewSubject(Code()), other, 10);
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(id);
                // The DialogResult.OK answers the duplicate-number message. The action then closes
                // the editor itself, because the refused save leaves it open.
                using (Dialogs d = new Dialogs(new Action<Form>(e =>
                {
                    TestEnv.Get<Control>(e, "txtNbr").Text = other;
                    TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
                    e.Close();
                }), DialogResult.OK))
                {
                    TestEnv.Call(f, "mnuitEdit_Click", null, EventArgs.Empty);
                    Assert.Contains("Mã ma trận đã có rồi!", d.All);
                }
                // After the refusal, the stored number must still be the original one.
                Assert.Equal(nbr, Sys("Select MatrixNbr From Matrix Where MatrixID=?", id).Rows[0][0]);
                // The node is selected again before each menu call that acts on this matrix.
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(id);
                using (new Dialogs(new Action<Form>(e =>
                {
                    TestEnv.Get<Control>(e, "txtDescr").Text = "Cuối kỳ";
                    TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
                })))
                    TestEnv.Call(f, "mnuitEdit_Click", null, EventArgs.Empty);
                Assert.Equal("Cuối kỳ", Sys("Select Descr From Matrix Where MatrixID=?", id).Rows[0][0]);
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(id);
                // Yes answers the delete confirmation.
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                Assert.Equal(0, Sys("Select 1 From Matrix Where MatrixID=?", id).Rows.Count);
                // The list holds only this subject's matrices; the one made at 201 belongs to
                // another subject. Deleting the single matrix therefore leaves no data nodes.
                Assert.Equal(0, f.tvMain.DataNodes.Count);
            }
        }

        /// <summary>Opens the detail of matrix m from the matrix list, sets its counts and saves.</summary>
        private static void Detail(string m, Action<QBank.MatrixDetail> edit)
        {
            using (QBank.MatrixList f = new QBank.MatrixList())
            {
                f.Show();
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(m);
                using (new Dialogs(new Action<Form>(e =>
                {
                    edit((QBank.MatrixDetail)e);
                    // The cell-validated handler is run once by hand after edit changes the grid,
                    // and then OK saves.
                    TestEnv.Call(e, "grdMain_CellValidated", null, null);
                    TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
                })))
                    TestEnv.Call(f, "mnuDetail_Click", null, EventArgs.Empty);
                // The node shown in the list must carry the NoOfQuestions now stored, as text, so
                // the list is expected to refresh after the detail is saved.
                Assert.Equal(Sys("Select NoOfQuestions From Matrix Where MatrixID=?", m).Rows[0][0].ToString(), ((MatrixNode)f.tvMain.SelectedDataNode).NoOfQuestion);
            }
        }

        [Fact]
        public void MatrixDetailPerUnit_AndLoadedFromAnotherMatrix()
        {
            // The chained assignment stores the new subject in both SubParentID and sub.
            string sub = PublicVars.SubParentID = NewSubject(Code());
            PublicVars.SubParentDescr = "Toán";
            string c1 = NewClass(sub, "01"), c2 = NewClass(sub, "02");
            string a = NewMatrix(sub, Code(), 10), b = NewMatrix(sub, Code(), 10);
            Detail(a, d =>
            {
                DataTable grid = (DataTable)TestEnv.Get<DataGridView>(d, "grdMain").DataSource;
                // A matrix of 10 over two units is expected to open with 5 in the first unit's
                // row. The counts are then set straight in the grid's DataTable.
                Assert.Equal(5, grid.Rows[0]["c"]);
                grid.Rows[0]["c"] = 3;
                grid.Rows[1]["c"] = 4;
            });
            // The matrix total follows the saved detail: 3 + 4 = 7, replacing the 10 it was
            // created with.
            Assert.Equal(7, Sys("Select NoOfQuestions From Matrix Where MatrixID=?", a).Rows[0][0]);
            Detail(b, d =>
            {
                // The load combo's values are Guid objects, so a Guid is assigned here and not the
                // id string.
                d.cboLoad.SelectedValue = new Guid(a);
                TestEnv.Call(d, "bnLoad_Click", null, EventArgs.Empty);
            });
            // Loading copies a's per-unit counts into b, and b's total becomes 7 in the same way.
            foreach (string m in new[] { a, b })
            {
                Assert.Equal(3, Sys("Select Num From MatrixDetail Where MatrixID=? And ClassID=?", m, c1).Rows[0][0]);
                Assert.Equal(4, Sys("Select Num From MatrixDetail Where MatrixID=? And ClassID=?", m, c2).Rows[0][0]);
            }
            Assert.Equal(7, Sys("Select NoOfQuestions From Matrix Where MatrixID=?", b).Rows[0][0]);
        }

        /// <summary>Types each count into the count cell of its row and leaves the cell, as a user does.</summary>
        private static void TypeCounts(QBank.MatrixDetail d, params string[] counts)
        {
            DataGridView g = TestEnv.Get<DataGridView>(d, "grdMain");
            for (int i = 0; i < counts.Length; i++)
            {
                // Column 3 is the count cell. BeginEdit(true) opens its editing control, and the
                // typed text replaces the cell's value.
                g.CurrentCell = g[3, i];
                g.BeginEdit(true);
                g.EditingControl.Text = counts[i];
                // Moving to column 1 of the same row leaves the count cell, which commits the edit
                // the way a user tabbing out would.
                g.CurrentCell = g[1, i];
            }
        }

        [Fact]
        public void MatrixDetail_TotalFollowsTheTypedCounts()
        {
            string sub = PublicVars.SubParentID = NewSubject(Code());
            PublicVars.SubParentDescr = "Toán";
            foreach (string c in new[] { "01", "02", "03" }) NewClass(sub, c);
            string m = NewMatrix(sub, Code(), 10);
            string shown = null;
            Detail(m, d =>
            {
                // Typing 0 + 6 + 4 = 10 over the three units matches the matrix's 10. The sum box
                // is read before OK closes the detail.
                TypeCounts(d, "0", "6", "4");
                shown = d.txtSum.Text;
            });
            Assert.Equal("10", shown);
            // Sum(Num) is converted because the type of the aggregate column need not be int.
            Assert.Equal(10, Convert.ToInt32(Sys("Select Sum(Num) From MatrixDetail Where MatrixID=?", m).Rows[0][0]));
        }

        [Fact]
        public void MatrixDetail_GroupFlagOfAPlainMatrixRowIsSaved()
        {
            string sub = PublicVars.SubParentID = NewSubject(Code());
            PublicVars.SubParentDescr = "Toán";
            string c1 = NewClass(sub, "01");
            string m = NewMatrix(sub, Code(), 4);
            Detail(m, d =>
            {
                DataGridView g = TestEnv.Get<DataGridView>(d, "grdMain");
                // The point 2 pixels inside the displayed count cell of row 0 is right-clicked,
                // which selects that row for the context menu item clicked next.
                System.Drawing.Rectangle r = g.GetCellDisplayRectangle(3, 0, false);
                TestEnv.Call(d, "grdMain_MouseDown", g, new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0));
                TestEnv.Get<ToolStripMenuItem>(d, "mnuGroupYN").PerformClick();
            });
            // The group flag chosen from the menu must be stored on the unit's MatrixDetail row.
            Assert.Equal(true, Sys("Select GroupYN From MatrixDetail Where MatrixID=? And ClassID=?", m, c1).Rows[0][0]);
        }

        /// <summary>
        /// Opens the question editor on a new question (id null) or on question id, lets work fill
        /// its document and saves; gives the texts of the dialogs met (answered in order).
        /// </summary>
        private static string Edit(string id, Action<QEditor, Document> work, params object[] answers)
        {
            // Dialogs is created first and disposed last, so its answers cover Show, work and the
            // save. Its collected texts are returned before either object is disposed.
            using (Dialogs d = new Dialogs(answers))
            using (QEditor f = new QEditor())
            {
                // A given id opens the editor on that existing question. A null id starts a new
                // question with a fresh GUID.
                f.IsEdited = id != null;
                f.QuestionID = id ?? PubFuncs.GetNewGUID();
                f.Show();
                // work receives the Word document held by the editor's WordControl named oWeb.
                work(f, TestEnv.Get<WordApp.WordControl>(f, "oWeb").oWordDoc);
                TestEnv.Call(f, "bnSave_Click", null, EventArgs.Empty);
                return d.All;
            }
        }

        /// <summary>Types text ("\r" between paragraphs), the first letter of each text in marked underlined.</summary>
        private static Action<QEditor, Document> Type(string text, params string[] marked)
        {
            return (f, doc) =>
            {
                // Paragraphs are separated by "\r". All underline is cleared first, so only the
                // letters underlined below count as marked answers.
                doc.Content.Text = text;
                doc.Content.Font.Underline = WdUnderline.wdUnderlineNone;
                foreach (string m in marked)
                {
                    Range r = doc.Content;
                    // IndexOf finds the first occurrence, so each marker must be unique in the
                    // text (hence "B. b1", not "B."). Only its first character is underlined. For
                    // example, "B. Hà" underlines the "B" of "B. Hà Nội", which the save reads as
                    // answer 2.
                    int i = doc.Content.Text.IndexOf(m);
                    r.SetRange(i, i + 1);
                    r.Font.Underline = WdUnderline.wdUnderlineSingle;
                }
            };
        }

        private static string Bank()
        {
            PublicVars.SubParentDescr = "Địa lý";
            // ToolTipProvider.conn is pointed at the bank's CnMain database. The paper tests point
            // it at DbConnect.Connection instead.
            TreeHelper.ToolTipProvider.conn = DbConnect.CnMain;
            return PublicVars.SubParentID = NewSubject(Code());
        }

        [Fact]
        public void WriteThenEditABankQuestion_ChoicesAndAnswerAsParsed()
        {
            string sub = Bank();
            Edit(null, Type("Thủ đô của Việt Nam là?\rA. Huế\rB. Hà Nội\rC. Đà Nẵng\rD. Vinh", "B. Hà"));
            DataRow q = Sys("Select * From Question Where OSubjectID=?", sub).Rows[0];
            // The first question saved in a new bank gets number "0001". Four choices with "B"
            // marked give NoOfAnswers 4 and TheAnswer 2, and Answer5 stays null.
            Assert.Equal("0001", q["QuestionNbr"]);
            Assert.Equal(4, q["NoOfAnswers"]);
            Assert.Equal(2, q["TheAnswer"]);
            Assert.False((bool)q["GroupYN"]);
            Assert.NotEqual(DBNull.Value, q["Answer4"]);
            Assert.Equal(DBNull.Value, q["Answer5"]);
            // Editing the same question with a fifth choice and "C" marked gives 5 answers and
            // answer 3.
            Edit(PubFuncs.ToGuid(q["QuestionID"]), Type("Thủ đô của Việt Nam là?\rA. Huế\rB. Hà Nội\rC. Đà Nẵng\rD. Vinh\rE. Hải Phòng", "C. Đà"));
            q = Sys("Select * From Question Where OSubjectID=?", sub).Rows[0];
            Assert.Equal(5, q["NoOfAnswers"]);
            Assert.Equal(3, q["TheAnswer"]);
        }

        [Fact]
        public void EditQuestion_KeepsTheAnswerChosenInTheBoxWhenTheTextMarksNone()
        {
            string sub = Bank();
            string text = "Thủ đô của Việt Nam là?\rA. Huế\rB. Hà Nội\rC. Đà Nẵng\rD. Vinh";
            Edit(null, Type(text, "B. Hà"));
            object id = Sys("Select QuestionID From Question Where OSubjectID=?", sub).Rows[0][0];
            string seen = Edit(PubFuncs.ToGuid(id), (f, doc) =>
            {
                // The text is retyped with no underline. Answer index 3 is then chosen in the box,
                // and its Validating event is raised through the protected OnValidating.
                Type(text)(f, doc);
                ComboBox box = TestEnv.Get<ComboBox>(f, "cboTheAnswer");
                box.SelectedIndex = 3;
                TestEnv.Call(box, "OnValidating", new System.ComponentModel.CancelEventArgs());
            }, DialogResult.OK);
            Assert.Contains("chưa đánh dấu đáp án đúng.", seen);
            Assert.Equal(3, Sys("Select TheAnswer From Question Where QuestionID=?", id).Rows[0][0]);
        }

        [Fact]
        public void NewSubjectsUnit00_PreselectedInTheEditorAndFoundByItsMatrixRow()
        {
            string nbr = Code();
            using (SubjectList f = Catalogue(null))
            using (new Dialogs(Fill("txtNbr", nbr, "txtDescr", "Sinh học")))
                TestEnv.Call(f, "mnuitAddSubject_Click", null, EventArgs.Empty);
            string sub = PublicVars.SubParentID = PubFuncs.ToGuid(Sys("Select SubjectID From Subject Where SubjectNbr=?", nbr).Rows[0][0]);
            PublicVars.SubParentDescr = "Sinh học";
            // The new subject becomes the editor's bank, with tooltips on CnMain.
            TreeHelper.ToolTipProvider.conn = DbConnect.CnMain;
            string unit = null;
            Edit(null, (f, doc) =>
            {
                // The unit box is read before any typing, to check that "00" is preselected for a
                // subject whose only unit is 00.
                unit = TestEnv.Get<ComboBox>(f, "cboClass").Text;
                Type("Tế bào là?\rA. Đơn vị sống\rB. Mô\rC. Cơ quan\rD. Gen", "A. Đơn")(f, doc);
            });
            Assert.Equal("00", unit);
            DataRow q = Sys("Select QuestionID, ClassID From Question Where OSubjectID=?", sub).Rows[0];
            Assert.Equal("00", Sys("Select ClassNbr From QClass Where ClassID=? And SubjectID=?", q["ClassID"], sub).Rows[0][0]);
            string m = NewMatrix(sub, Code(), 1);
            // A one-question matrix asks for 1 question from unit 00, the unit the saved question
            // belongs to.
            DbConnect.ExecSql("Insert Into MatrixDetail (MatrixID, ClassID, Num, Type) Values (?,?,1,0)", DbConnect.CnMain,
                new OleDbParameter("m", m), new OleDbParameter("c", q["ClassID"]));
            string paper = PubFuncs.GetNewGUID(), code = Code();
            // The paper is a Subject row whose ParentID is the bank subject and whose
            // NoOfQuestions is 1. It is inserted through the overload without CnMain, as are the
            // paper's questions read at 435.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions, ParentID) Values (?,?,'Đề',1,?)",
                new OleDbParameter("id", paper), new OleDbParameter("n", code), new OleDbParameter("p", sub));
            PublicVars.CurPaper = code;
            PublicVars.SubParentID = sub;
            TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            using (Question.SBank sb = new Question.SBank())
            {
                // Auto-select is run, and its follow-up dialog is confirmed with OK.
                TestEnv.Load(sb);
                WorkbenchTests.Choose(sb, f => TestEnv.Call(f, "bnAutoSelect_Click", null, EventArgs.Empty),
                    (Action<Form>)(d => TestEnv.Call(d, "bnOK_Click", null, EventArgs.Empty)));
            }
            // The one question picked for the paper must be the bank question, identified by the
            // same QuestionID.
            Assert.Equal(q["QuestionID"], DbConnect.Select("Select QuestionID From Question Where SubjectID=?", new OleDbParameter("s", paper)).Rows[0][0]);
        }

        [Fact]
        public void GroupQuestionSavedToThePaperWithItsChildren()
        {
            string code = Code();
            string paper = PubFuncs.GetNewGUID();
            // With CurPaper set to this code, the editor is expected to save straight into this
            // paper, found through the overload without CnMain.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (?,?,'Đề')", new OleDbParameter("id", paper), new OleDbParameter("n", code));
            PublicVars.CurPaper = code;
            PublicVars.SubParentID = NewSubject(Code());
            TreeHelper.ToolTipProvider.conn = DbConnect.Connection;
            // "(<1>)" and "(<2>)" start the two child questions under a shared lead paragraph. "B.
            // b1" and "D. d2" mark their answers.
            Edit(null, Type("Đọc đoạn văn sau.\r(<1>) Câu một?\rA. a1\rB. b1\rC. c1\rD. d1\r(<2>) Câu hai?\rA. a2\rB. b2\rC. c2\rD. d2", "B. b1", "D. d2"));
            DataTable t = DbConnect.Select("Select * From Question Where SubjectID=? Order By ChildOrderNo", new OleDbParameter("s", paper));
            // Three rows are expected: the group parent and its two children. The parent is first
            // in ChildOrderNo order, with GroupYN true and NoOfChildren 2.
            Assert.Equal(3, t.Rows.Count);
            Assert.True((bool)t.Rows[0]["GroupYN"]);
            Assert.Equal(2, t.Rows[0]["NoOfChildren"]);
            for (int i = 1; i <= 2; i++)
            {
                Assert.Equal(t.Rows[0]["QuestionID"], t.Rows[i]["ParentID"]);
                Assert.Equal(i, t.Rows[i]["ChildOrderNo"]);
                Assert.Equal(4, t.Rows[i]["NoOfAnswers"]);
                // Child 1 is marked B and child 2 is marked D, giving TheAnswer 2 and 4, that is,
                // i * 2.
                Assert.Equal(i * 2, t.Rows[i]["TheAnswer"]);
            }
        }

        [Fact]
        public void ImportQuestionsFromAWordFile()
        {
            string sub = Bank();
            string file = Path.Combine(TestEnv.DataDir, "import.doc");
            // Creates the user's Desktop folder if it does not exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            File.WriteAllText(file, @"{\rtf1\ansi Cau 1?\par A. mot\par \ul B\ulnone . hai\par C. ba\par D. bon\par [<br>]\par Cau 2?\par A. mot\par B. hai\par C. ba\par \ul D\ulnone . bon\par}");
            Edit(null, (f, doc) => TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty), new Action<Form>(dlg =>
            {
                // In the open-file dialog, the path goes into each ComboBox whose text is empty.
                // The button whose text is "Open", ignoring the "&" mnemonic marker, is then
                // clicked.
                foreach (Control c in dlg.Controls) if (c is ComboBox && c.Text == "") c.Text = file;
                foreach (Control c in dlg.Controls) if (c is Button && c.Text.Replace("&", "") == "Open") ((Button)c).PerformClick();
            }));
            DataTable t = Sys("Select QuestionNbr, TheAnswer From Question Where OSubjectID=? Order By QuestionNbr", sub);
            Assert.Equal(2, t.Rows.Count);
            // The two imported questions are numbered in order, with answers 2 and 4 read from the
            // underlined letters.
            Assert.Equal(2, t.Rows[0]["TheAnswer"]);
            Assert.Equal("0002", t.Rows[1]["QuestionNbr"]);
            Assert.Equal(4, t.Rows[1]["TheAnswer"]);
        }

        [Fact]
        public void BankWindow_AddsThroughTheEditorAndDeletesAQuestion()
        {
            string sub = Bank();
            using (QBank.QBank f = new QBank.QBank())
            {
                f.Show();
                using (new Dialogs(new Action<Form>(e =>
                {
                    // The editor opened by mnuAdd_Click is filled, saved and closed by the action,
                    // so the bank window's handler returns.
                    Type("Câu?\rA. 1\rB. 2\rC. 3\rD. 4", "D. 4")((QEditor)e, TestEnv.Get<WordApp.WordControl>(e, "oWeb").oWordDoc);
                    TestEnv.Call(e, "bnSave_Click", null, EventArgs.Empty);
                    e.Close();
                })))
                    TestEnv.Call(f, "mnuAdd_Click", null, EventArgs.Empty);
                PmtTree tree = TestEnv.Get<PmtTree>(f, "tvMain");
                // The new question must appear in the bank tree with answer letter "D".
                Assert.Equal("D", ((QuestionNode)tree.DataNodes[0]).TheAnswer);
                tree.SelectedNode = tree.Root.Nodes[0];
                // Yes answers the delete confirmation. The question must leave both the tree and
                // the Question table.
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "mnuDelete_Click", null, EventArgs.Empty);
                Assert.Equal(0, tree.DataNodes.Count);
            }
            Assert.Equal(0, Sys("Select 1 From Question Where OSubjectID=?", sub).Rows.Count);
        }

        [Fact]
        public void TrialCopyStopsAtAHundredBankQuestions()
        {
            string other = NewSubject(Code());
            // 101 question rows are placed in another subject's bank. The save is still expected
            // to be refused, so the limit of 100 is counted over all bank questions, not per
            // subject.
            for (int i = 0; i < 101; i++)
                DbConnect.ExecSql("Insert Into Question (QuestionID, SubjectID, OSubjectID) Values (?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("s", other), new OleDbParameter("o", other));
            try
            {
                string sub = Bank();
                Assert.Contains("chỉ nhập được 100 câu hỏi", Edit(null, Type("Câu?\rA. 1\rB. 2\rC. 3\rD. 4", "A. 1")));
                // The refused save must store nothing for this bank.
                Assert.Equal(0, Sys("Select 1 From Question Where OSubjectID=?", sub).Rows.Count);
                // Leaving with the edits and choosing to save them keeps the window open when the save is refused.
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
                using (QEditor f = new QEditor { QuestionID = PubFuncs.GetNewGUID() })
                {
                    f.Show();
                    Type("Câu?\rA. 1\rB. 2", "A. 1")(f, TestEnv.Get<WordApp.WordControl>(f, "oWeb").oWordDoc);
                    TestEnv.Call(f, "bnExit_Click", null, EventArgs.Empty);
                    Assert.Contains("chỉ nhập được 100 câu hỏi", d.All);
                    Assert.True(f.Visible);
                }
            }
            finally
            {
                // The 101 rows are removed even when an assertion fails, so later tests are not
                // held at the limit.
                DbConnect.ExecSql("Delete From Question Where OSubjectID=?", DbConnect.CnMain, new OleDbParameter("o", other));
            }
        }

        [Fact]
        public void CatalogueListsSubjectsWithTheirKnowledgeUnits()
        {
            string sub = NewSubject(Code());
            string cls = NewClass(sub, "01");
            using (SubjectList f = Catalogue(null))
            {
                Node node = f.tvMain.FindNode(sub);
                // A subject appears as a SubjectNode, and its first child node is its unit.
                Assert.IsType<SubjectNode>(node);
                Assert.Equal(cls, node.Nodes[0].Id);
            }
        }

        [Fact]
        public void AddSubjectWithItsDefaultUnit()
        {
            string nbr = Code();
            using (SubjectList f = Catalogue(null))
            using (new Dialogs(Fill("txtNbr", nbr, "txtDescr", "Vật lý")))
            {
                TestEnv.Call(f, "mnuitAddSubject_Click", null, EventArgs.Empty);
                DataTable t = Sys("Select SubjectID, Descr From Subject Where SubjectNbr=?", nbr);
                Assert.Equal("Vật lý", t.Rows[0]["Descr"]);
                // Adding a subject through the catalogue also creates its default unit "00", and
                // the subject is shown in the tree.
                Assert.Equal("00", Sys("Select ClassNbr From QClass Where SubjectID=?", t.Rows[0][0]).Rows[0][0]);
                Assert.NotNull(f.tvMain.FindNode(PubFuncs.ToGuid(t.Rows[0][0])));
            }
        }

        [Fact]
        public void EditSubjectAndUnit()
        {
            string nbr = Code();
            string sub = NewSubject(nbr);
            string cls = NewClass(sub, "01");
            using (SubjectList f = Catalogue(sub))
            {
                // With the subject selected, the edit handler opens the subject editor. The second
                // call, with the unit selected, opens the unit editor.
                using (new Dialogs(Fill("txtDescr", "Hóa học")))
                    TestEnv.Call(f, "mnuitEdit_Click", null, EventArgs.Empty);
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(cls);
                using (new Dialogs(Fill("txtNbr", "02")))
                    TestEnv.Call(f, "mnuitEdit_Click", null, EventArgs.Empty);
            }
            Assert.Equal("Hóa học", Sys("Select Descr From Subject Where SubjectID=?", sub).Rows[0][0]);
            Assert.Equal("02", Sys("Select ClassNbr From QClass Where ClassID=?", cls).Rows[0][0]);
        }

        [Fact]
        public void AddKnowledgeUnit()
        {
            string sub = NewSubject(Code());
            using (SubjectList f = Catalogue(sub))
            using (new Dialogs(Fill("txtNbr", "05", "txtDescr", "Quang học")))
                TestEnv.Call(f, "mnuClassAdd_Click", null, EventArgs.Empty);
            Assert.Equal("Quang học", Sys("Select Descr From QClass Where SubjectID=? And ClassNbr='05'", sub).Rows[0][0]);
        }

        [Fact]
        public void DeleteSubjectAndUnitButNotUnit00()
        {
            string sub = NewSubject(Code());
            string c00 = NewClass(sub, "00");
            string c01 = NewClass(sub, "01");
            using (SubjectList f = Catalogue(c01))
            {
                // Yes confirms the deletion of unit 01, which has no questions or papers.
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                Assert.Equal(0, Sys("Select 1 From QClass Where ClassID=?", c01).Rows.Count);
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(c00);
                // The first Yes answers the confirmation. Unit 00 must still be refused as the
                // default unit and left in place.
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.Yes))
                {
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Không thể xóa đơn vị mặc định", d.All);
                }
                Assert.Equal(1, Sys("Select 1 From QClass Where ClassID=?", c00).Rows.Count);
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(sub);
                // The subject itself can then be deleted while its unit 00 remains.
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
            }
            Assert.Equal(0, Sys("Select 1 From Subject Where SubjectID=?", sub).Rows.Count);
        }

        [Fact]
        public void Delete_RefusedWhileAnExamUsesTheSubjectOrUnit_AskedWhileTheBankHasQuestions()
        {
            string sub = NewSubject(Code());
            string cls = NewClass(sub, "01");
            string paper = PubFuncs.GetNewGUID();
            // A paper under sub, with a question in unit cls, is inserted through the overload
            // without CnMain. This paper is what makes both deletes below refused.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, ParentID) Values (?,?,?)", new OleDbParameter("id", paper), new OleDbParameter("n", Code()), new OleDbParameter("p", sub));
            DbConnect.ExecSql("Insert Into Question (QuestionID, SubjectID, ClassID) Values (?,?,?)", new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("s", paper), new OleDbParameter("c", cls));
            using (SubjectList f = Catalogue(sub))
            {
                // Yes confirms, and OK answers the refusal message that the subject has been used
                // in an exam.
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
                {
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Môn học đã được ra đề thi", d.All);
                }
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(cls);
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.OK))
                {
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Đơn vị kiến thức đã có trong đề thi", d.All);
                }
                // Once the paper is gone, a bank question is added. Deleting the subject then asks
                // whether to go on, and No keeps it.
                DbConnect.ExecSql("Delete From Subject Where SubjectID=?", new OleDbParameter("id", paper));
                DbConnect.ExecSql("Insert Into Question (QuestionID, OSubjectID, SubjectID) Values (?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("id", PubFuncs.GetNewGUID()), new OleDbParameter("o", sub), new OleDbParameter("s", sub));
                f.tvMain.SelectedNode = f.tvMain.FindNodeAdv(sub);
                using (Dialogs d = new Dialogs(DialogResult.Yes, DialogResult.No))
                {
                    TestEnv.Call(f, "mnuitDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Môn thi đã có câu hỏi", d.All);
                }
            }
            // None of the three attempts removed the subject or its unit.
            Assert.Equal(1, Sys("Select 1 From Subject Where SubjectID=?", sub).Rows.Count);
            Assert.Equal(1, Sys("Select 1 From QClass Where ClassID=?", cls).Rows.Count);
        }
    }
}
