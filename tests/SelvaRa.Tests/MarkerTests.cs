/*
 * Checks sheet processing in TaskList and scoring in MakeScore on a new paper of the current exam.
 * Each test starts with Paper, which adds the paper, makes it current and reloads its options. It
 * then fills the scanned sheets (baithi), version codes (dethi) and keys (dapan) with direct SQL,
 * and drives the forms through private handlers called by name. Results are read back with Row,
 * Diem and KeyText and compared with expected values worked out from the sheets and keys each test
 * sets up. Key and Marks write to the tables and mark through DbTools without any window, and Dbf
 * writes small dBase III tables for the import and copy tests.
 */
extern alias app;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelvaRa.Marker;
using SelvaRa.Scanner.Define.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
using Xunit;
using P = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// Sheet processing (TaskList) and scoring (MakeScore) of a paper made in the test in the
    /// SAMPLE exam: the recognition results imported, corrected, filtered, then marked.
    /// </summary>
    public class MarkerTests
    {
        public MarkerTests()
        {
            TestEnv.Start();
        }

        /// <summary>A new paper of the current exam, made current; set is more "col=value" of Subject.</summary>
        public static string Paper(int questions, string set = "")
        {
            // P followed by seven hex digits of a new GUID, upper-cased, so each test gets its own
            // paper number.
            string nbr = "P" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
            // Only the number, description and question count are parameters; the rest are fixed:
            // 4 answers, no optional parts, MarkOpt 0, Minus 0, RoundMode 2, MinPoint 0, MaxPoint
            // 10.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfQuestions, NoOfAnswers, From1, NoQuest1, From2, NoQuest2, MarkOpt, Minus, RoundMode, MinPoint, MaxPoint) Values (" + PubFuncs.GetNewGUID() + ",?,?,?,4,0,0,0,0,0,0,2,0,10)",
                new P("a", nbr), new P("b", "Môn " + nbr), new P("c", questions));
            // set is spliced into the SQL as given, e.g. "SkipSwap=true, AnswerOption=true", and
            // applied after the insert.
            if (set != "") DbConnect.ExecSql("Update Subject Set " + set + " Where SubjectNbr=?", new P("a", nbr));
            PublicVars.CurPaper = nbr;
            // LoadOption re-reads the options once the paper is current, so later marking sees its
            // settings.
            DbTools.LoadOption();
            return nbr;
        }

        public static void Sheets(params string[] rows)
        {
            // Each row is "sbd code answers [lot [file]]" split on spaces; mautin is the 1-based
            // position in the call, so a first row "000001 101 ABCD L1" becomes mautin 1 in lot
            // L1, and missing lot or file are stored empty.
            for (int i = 0; i < rows.Length; i++)
            {
                string[] v = rows[i].Split(' ');
                DbConnect.ExecSql("Insert Into baithi(mamon,mautin,sbdc,made,traloi,locham,tenfile) Values(?,?,?,?,?,?,?)", new P("a", PublicVars.CurPaper),
                    new P("b", i + 1), new P("c", v[0]), new P("d", v[1]), new P("e", v[2]), new P("f", v.Length > 3 ? v[3] : ""), new P("g", v.Length > 4 ? v[4] : ""));
            }
        }

        public static void Codes(params string[] codes)
        {
            // One dethi row per given version code of the current paper.
            foreach (string c in codes)
                DbConnect.ExecSql("Insert Into dethi(mamon,made) Values(?,?)", new P("a", PublicVars.CurPaper), new P("b", c));
        }

        public static object[] Row(string cols, int mautin)
        {
            // Values of the first matching sheet in the order of cols; a missing sheet makes
            // Rows[0] fail.
            return DbConnect.Select("Select " + cols + " From baithi Where mamon=? And mautin=?", new P("a", PublicVars.CurPaper), new P("b", mautin)).Rows[0].ItemArray;
        }

        private static TaskList Tasks(out DataGridView grid)
        {
            // Opening TaskList shows a message about the limit of 20 sheets, which OK dismisses
            // and the test requires.
            TaskList f = new TaskList();
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                f.Show();
                Assert.Contains("chỉ sửa được 20 bài thi", d.All);
            }
            grid = TestEnv.Get<DataGridView>(f, "grid");
            return f;
        }

        private static void Select(DataGridView grid, int row)
        {
            // Both the current cell and the row's Selected flag are set, so a handler reading
            // either finds the same row.
            grid.ClearSelection();
            grid.CurrentCell = grid[0, row];
            grid.Rows[row].Selected = true;
        }

        private static Action<Form> Edit(string sbd, string code, Keys answer)
        {
            return e =>
            {
                try
                {
                    ((EditorForm)e).txtCodeNew.Text = sbd;
                    // A null code leaves the version combo as it is.
                    if (code != null) TestEnv.Get<ComboBox>(e, "txtQNew").Text = code;
                    // The key goes to the first control of spMain's second panel; on the sheet
                    // ABCD a C gives CBCD, so it replaces the first answer.
                    TestEnv.Call(TestEnv.Get<SplitContainer>(e, "spMain").Panel2.Controls[0], "OnKeyDown", new KeyEventArgs(answer));
                    TestEnv.Call(e, "bnOK_Click", null, EventArgs.Empty);
                }
                finally
                {
                    // If bnOK did not close the editor, Cancel closes it, so the modal window
                    // never leaves the test waiting.
                    if (e.DialogResult == DialogResult.None) e.DialogResult = DialogResult.Cancel;
                }
            };
        }

        [Fact]
        public void Import_PutsTheScannerLayoutInBaithiUpToTheTrialLimit()
        {
            // Five questions, matching the five answer characters ABCD- on each line below.
            Paper(5);
            using (ImportTaskOption o = new ImportTaskOption())
            {
                TestEnv.Load(o);
                // The option window's default command saves the scanner layout into the paper's
                // row.
                TestEnv.Call(o, "RunCmdDefault");
            }
            // 1-based start and length pairs, traced on the lines below: four characters, a 6-wide
            // number and a space put the file at column 12, 30 long; after a space the sbd starts
            // at 43, 6 long; after another space 101 starts at 50, 3 long, and ABCD- at 53, 5
            // long.
            Assert.Equal(new object[] { 43, 6, 50, 3, 53, 5, 12, 30 }, DbConnect.Select("Select pfsbd,pnsbd,pfmade,pnmade,pftraloi,pntraloi,pfimage,pnimage From Subject Where SubjectNbr=?", new P("a", PublicVars.CurPaper)).Rows[0].ItemArray);
            string[] lines = Enumerable.Range(1, 25).Select(i => "   1" + i.ToString().PadLeft(6) + " " + ("s" + i + ".png").PadRight(30) + " " + (100000 + i) + " 101ABCD-").ToArray();
            // The lot file is named after the paper with _L1 in the exam folder; the path is built
            // with backslashes as the program does, then written with forward slashes.
            File.WriteAllLines((PublicVars.ExamDir + "\\" + PublicVars.CurPaper + "_L1.txt").Replace('\\', '/'), lines);
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                Assert.Contains("Đã import được 1 lô chấm.", d.All);
                // Only 20 of the 25 lines are imported, the limit the opening message states.
                Assert.Equal(20, grid.RowCount);
            }
            Assert.Equal(20, DbConnect.Select("Select * From baithi Where mamon=?", new P("a", PublicVars.CurPaper)).Rows.Count);
            // Sheet 3 keeps its line's values, with lot L1 taken from the file name.
            Assert.Equal(new object[] { "100003", "101", "ABCD-", "L1", "s3.png" }, Row("sbdc,made,traloi,locham,tenfile", 3));
        }

        [Fact]
        public void Sheets_CorrectedAddedDeletedThenUndone()
        {
            Paper(4);
            Codes("101", "102");
            Sheets("000001 101 ABCD", "000002 102 ----", "000003 101 AAAA");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                Select(grid, 0);
                using (new Dialogs(Edit("000009", null, Keys.C)))
                    TestEnv.Call(f, "bnEdit_Click", null, EventArgs.Empty);
                // The correction goes to sbd1, made1 and traloi1 while the scanned values stay;
                // xoa stays 0.
                Assert.Equal(new object[] { "000009", "101", "CBCD", 0 }, Row("sbd1,made1,traloi1,xoa", 1));
                // The grid row is marked S after the edit.
                Assert.Equal("S", ((DataTable)grid.DataSource).Rows[0]["trangthai"]);
                using (new Dialogs(Edit("000004", "102", Keys.B)))
                    TestEnv.Call(f, "bnNew_Click", null, EventArgs.Empty);
                // The added sheet takes mautin 4, holds only the keyed first answer B, and has xoa
                // 1.
                Assert.Equal(new object[] { "000004", "102", "B---", 1 }, Row("sbd1,made1,traloi1,xoa", 4));
                Select(grid, 2);
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "bnDelete_Click", null, EventArgs.Empty);
                // Deleting sets xoa to -1 on sheet 3 instead of removing the row.
                Assert.Equal(-1, Row("xoa", 3)[0]);
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "bnUndo_Click", null, EventArgs.Empty);
                // Undo drops the added sheet and brings back the deleted one, leaving three rows.
                Assert.Equal(3, grid.RowCount);
            }
            // After the form closes, all three scanned sheets are uncorrected and not deleted.
            Assert.Equal(3, DbConnect.Select("Select * From baithi Where mamon=? And xoa=0 And sbd1='' And traloi1=''", new P("a", PublicVars.CurPaper)).Rows.Count);
        }

        [Fact]
        public void EditSheet_ToTheNumberOfOneOtherSheetIsQuestioned()
        {
            Paper(4);
            Codes("101");
            Sheets("000001 101 ABCD", "000002 101 ABCD");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                Select(grid, 0);
                // The editor fills in another sheet's number, then No declines the
                // duplicate-number question.
                using (Dialogs d = new Dialogs(Edit("000002", null, Keys.C), DialogResult.No))
                {
                    TestEnv.Call(f, "bnEdit_Click", null, EventArgs.Empty);
                    Assert.Contains("Số báo danh trùng! Tiếp tục?", d.All);
                }
            }
            // Declining leaves sheet 1 uncorrected; values are compared as strings, so DBNull and
            // an empty string both read as "".
            Assert.Equal(new object[] { "", "" }, Row("sbd1,traloi1", 1).Select(v => v.ToString()).ToArray());
        }

        [Fact]
        public void AddSheet_AfterADeleteTakesTheNextFreeNumber()
        {
            Paper(4);
            Codes("101");
            Sheets("000001 101 ABCD", "000002 101 ABCD", "000003 101 ABCD");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                // Sheet 2 is deleted, yet the new sheet takes mautin 4, one past the highest, not
                // the freed 2.
                Select(grid, 1);
                using (new Dialogs(DialogResult.Yes))
                    TestEnv.Call(f, "bnDelete_Click", null, EventArgs.Empty);
                using (new Dialogs(Edit("000004", "101", Keys.B)))
                    TestEnv.Call(f, "bnNew_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "000004", 1 }, Row("sbd1,xoa", 4));
                // The grid shows the two remaining sheets and the new one.
                Assert.Equal(3, grid.RowCount);
            }
        }

        [Fact]
        public void Import_ShowsTheLotSelectorOnceThereAreTwoLots()
        {
            // The layout is set straight in Subject instead of through ImportTaskOption, with
            // answers 4 long.
            Paper(4, "pfsbd=43, pnsbd=6, pfmade=50, pnmade=3, pftraloi=53, pntraloi=4, pfimage=12, pnimage=30");
            foreach (string lot in new[] { "L1", "L2" })
                File.WriteAllText((PublicVars.ExamDir + "\\" + PublicVars.CurPaper + "_" + lot + ".txt").Replace('\\', '/'), "   1     1 " + "a.png".PadRight(30) + " 100001 101ABCD\n");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                // With no lots yet the lot selector is hidden.
                Assert.False(TestEnv.Get<Control>(f, "cboLo").Visible);
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                    Assert.Contains("Đã import được 2 lô chấm.", d.All);
                }
                // Two lots make the lot label and selector visible.
                Assert.True(TestEnv.Get<Control>(f, "lblLo").Visible && TestEnv.Get<Control>(f, "cboLo").Visible);
            }
        }

        [Fact]
        public void ViewImage_ShowsTheSheetWithItsTemplate()
        {
            // A template with one page holding a field named SBD, saved where McDesigner looks for
            // templates; the paper names it in filemau.
            McTemplate tpl = new McTemplate();
            tpl.Pages.Add(new McPage());
            tpl.Pages[0].Controls.Add(new McField { Name = "SBD", Left = 50, Top = 50 });
            Directory.CreateDirectory(McDesigner.TemplateDir);
            new XmlSerializationManager().Serialize(tpl, McDesigner.TemplateDir + "\\view.xml");
            string p = Paper(4, "filemau='view.xml'");
            Sheets("000001 101 ABCD L1 a.png");
            // Sheet images sit in the lot's folder under the paper's folder, ExamDir\paper\L1.
            string dir = (PublicVars.ExamDir + "\\" + p + "\\L1").Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // A blank 827 by 1169 bitmap; the viewer must show an image of that size.
            new Bitmap(827, 1169).Save(dir + "/a.png");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                Select(grid, 0);
                TestEnv.Call(f, "bnViewImage_Click", null, EventArgs.Empty);
                ViewForm v = TestEnv.Get<ViewForm>(f, "viewForm");
                Assert.True(v.Visible);
                // The viewer lists the sheet's file and puts the template's page over the image.
                Assert.EndsWith("a.png", v.ListFiles[0]);
                Assert.Equal(new Size(827, 1169), v.Designer.Image.Size);
                Assert.Equal("SBD", v.Designer.Page.Controls[0].Name);
                v.Close();
            }
            // A sheet of two pages shows its two files of the lot's folder.
            DbConnect.ExecSql("Update baithi Set sotrang=1 Where mamon=?", new P("a", p));
            new Bitmap(827, 1169).Save(dir + "/b.png");
            using (TaskList f = Tasks(out grid))
            {
                Select(grid, 0);
                using (new Dialogs()) TestEnv.Call(f, "bnViewImage_Click", null, EventArgs.Empty);
                ViewForm v = TestEnv.Get<ViewForm>(f, "viewForm");
                Assert.Equal(new[] { "a.png", "b.png" }, v.ListFiles.Select(Path.GetFileName));
                v.Close();
            }
        }

        [Fact]
        public void Filter_ShowsTheSheetsWithErrorsOverTheThresholds()
        {
            Paper(4);
            Codes("101");
            // Sheets 1 and 5 share the number 000001, 2 has two blanks, 3 has a * in its number, 4
            // has version 909 which is not listed, 6 is clean and 7 has one blank.
            Sheets("000001 101 ABCD", "000002 101 A--D", "00*003 101 ABCD", "000004 909 ABCD", "000001 101 ABCD", "000006 101 ABCD", "000007 101 AB-D");
            using (CustomFilter c = new CustomFilter())
            {
                TestEnv.Load(c);
                // Blank threshold 2 with the logic check on, saved by the default command for
                // TaskList to use.
                TestEnv.Get<NumericUpDown>(c, "nBlank").Value = 2;
                TestEnv.Get<CheckBox>(c, "chkLogic").Checked = true;
                TestEnv.Call(c, "RunCmdDefault");
            }
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            {
                TestEnv.Call(f, "bnLogicFilter_Click", null, EventArgs.Empty);
                // The filter keeps sheets 1 to 5: the shared number, the bad number, the unlisted
                // code and the sheet at the blank threshold; sheet 7's single blank is below it.
                Assert.Equal(new object[] { 1, 2, 3, 4, 5 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                // A second click removes the filter and all seven sheets show.
                TestEnv.Call(f, "bnLogicFilter_Click", null, EventArgs.Empty);
                Assert.Equal(7, grid.RowCount);
            }
            // Without the logic check both thresholds count; once the filter is removed, a lot
            // shows all its sheets.
            Paper(4);
            Codes("101");
            // Sheet 1 has two blanks, sheet 2 one * and no blank, sheet 3 is clean, and sheet 4 in
            // lot L2 has one blank.
            Sheets("000001 101 A--D L1", "000002 101 A*CD L1", "000003 101 ABCD L1", "000004 101 AB-D L2");
            using (CustomFilter c = new CustomFilter())
            {
                TestEnv.Load(c);
                TestEnv.Get<NumericUpDown>(c, "nBlank").Value = 2;
                TestEnv.Get<NumericUpDown>(c, "nDouble").Value = 1;
                TestEnv.Get<CheckBox>(c, "chkLogic").Checked = false;
                TestEnv.Call(c, "RunCmdDefault");
            }
            using (TaskList f = Tasks(out grid))
            {
                TestEnv.Call(f, "bnLogicFilter_Click", null, EventArgs.Empty);
                // Sheet 1 reaches nBlank 2 and sheet 2, having no blank, can only be flagged by
                // its * against nDouble 1; sheet 4's single blank is below the threshold.
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray());
                TestEnv.Call(f, "bnLogicFilter_Click", null, EventArgs.Empty);
                // Lot index 1 shows the three sheets of L1.
                TestEnv.Get<ComboBox>(f, "cboLo").SelectedIndex = 1;
                Assert.Equal(3, grid.RowCount);
            }
        }

        [Fact]
        public void ExamSubOptions_SavesTheOptionsAndRefusesOverlappingParts()
        {
            Paper(40);
            using (ExamSubOptions o = new ExamSubOptions())
            {
                TestEnv.Load(o);
                Assert.Equal(40, TestEnv.Get<NumericUpDown>(o, "nNoQuests").Value);
                // Forty questions: part one covers 31 to 35 and part two, from 35, covers 35 to
                // 39, so question 35 is in both and the save is refused.
                TestEnv.Get<NumericUpDown>(o, "nFrom1").Value = 31;
                TestEnv.Get<NumericUpDown>(o, "nNo1").Value = 5;
                TestEnv.Get<NumericUpDown>(o, "nFrom2").Value = 35;
                TestEnv.Get<NumericUpDown>(o, "nNo2").Value = 5;
                TestEnv.Get<CheckBox>(o, "chkSkipSwapCheck").Checked = true;
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    TestEnv.Call(o, "RunCmdDefault");
                    Assert.Contains("Các khoảng tùy chọn không được chồng nhau!", d.All);
                }
                // From 36 part two covers 36 to 40, right after part one and within the 40
                // questions.
                TestEnv.Get<NumericUpDown>(o, "nFrom2").Value = 36;
                TestEnv.Call(o, "RunCmdDefault");
            }
            // The saved row and the loaded option show the accepted values and the skipped version
            // check.
            Assert.Equal(new object[] { true, 40, 31, 5, 36, 5 }, DbConnect.Select("Select SkipSwap,NoOfQuestions,From1,NoQuest1,From2,NoQuest2 From Subject Where SubjectNbr=?", new P("a", PublicVars.CurPaper)).Rows[0].ItemArray);
            Assert.True(DbTools.SkipSwapCheck);
        }

        [Fact]
        public void AutoCorrect_TakesTheOnlyListedCodeOnePositionAway()
        {
            Paper(4);
            using (MSwapList m = new MSwapList())
            {
                TestEnv.Load(m);
                DataTable t = (DataTable)TestEnv.Get<DataGridView>(m, "grid").DataSource;
                // 555 is listed twice.
                foreach (string c in new[] { "123", "124", "555", "555" }) t.Rows.Add(c);
                TestEnv.Call(m, "RunCmdDefault");
            }
            // Only three dethi rows are saved, so the duplicate is dropped.
            Assert.Equal(3, DbConnect.Select("Select * From dethi Where mamon=?", new P("a", PublicVars.CurPaper)).Rows.Count);
            // Sheet 1's 125 is one digit from both 123 and 124, sheet 2's 553 is one digit from
            // 555 only, sheet 3's 12 has two digits, and sheet 4's 123 is already listed.
            Sheets("000001 125 ABCD", "000002 553 ABCD", "000003 12 ABCD", "000004 123 ABCD");
            DataGridView grid;
            using (TaskList f = Tasks(out grid))
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                // Ctrl+D on the form runs the automatic correction of version codes.
                TestEnv.Call(f, "TaskList_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.D));
                Assert.Contains("Đã sửa tự động được (1) mã đề.", d.All);
            }
            // Only sheet 2 is corrected, to 555; the others leave made1 empty.
            Assert.Equal(new object[] { null, "555", null, null }, Enumerable.Range(1, 4).Select(i => Row("made1", i)[0] as string).ToArray());
        }

        [Fact]
        public void CodeRange_FlagsNumbersOutsideItOrInAGap()
        {
            Paper(4);
            Sheets("000100 101 ABCD", "000250 101 ABCD", "000155 101 ABCD", "000180 101 ABCD");
            using (CodeDefine c = new CodeDefine())
            {
                TestEnv.Load(c);
                // Valid numbers run from 100 to 200.
                TestEnv.Get<NumericUpDown>(c, "nCodeMin").Value = 100;
                TestEnv.Get<NumericUpDown>(c, "nCodeMax").Value = 200;
                TestEnv.Call(c, "RunCmdDefault");
            }
            using (MissedCode m = new MissedCode())
            {
                TestEnv.Load(m);
                ((DataTable)TestEnv.Get<DataGridView>(m, "grid").DataSource).Rows.Add(150, 160);
                TestEnv.Call(m, "RunCmdDefault");
            }
            // The settings are stored as two ttlo rows for the paper.
            Assert.Equal(2, DbConnect.Select("Select * From ttlo Where mamon=?", new P("a", PublicVars.CurPaper)).Rows.Count);
            DataGridView grid;
            // 100 and 180 pass; 250 is above the range and 155 lies in the gap, so both get X in
            // loisbd.
            using (TaskList f = Tasks(out grid))
                Assert.Equal(new[] { "", "X", "X", "" }, ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["loisbd"].ToString()).ToArray());
        }

        /// <summary>A shuffled version of the paper (4 questions keyed ABCD): in reverse order, with the answers B, A, D, C shown at A..D; its key is CDAB.</summary>
        public static void Shuffled(string code)
        {
            string sp = PubFuncs.GetNewGUID();
            // The version row is tied to the current paper by its id.
            DbConnect.ExecSql("Insert Into SwapPaper(PaperID,PaperNbr,SubjectID) Values(" + sp + ",?," + PublicVars.CurPaperID + ")", new P("a", code));
            for (int i = 1; i <= 4; i++)
            {
                string q = PubFuncs.GetNewGUID();
                // Question i has the standard answer i, A to D in turn, and test order i.
                DbConnect.ExecSql("Insert Into Question(QuestionID,SubjectID,TheAnswer,TestOrderNo,ChildOrderNo) Values(" + q + "," + PublicVars.CurPaperID + ",?,?,0)", new P("a", i), new P("b", i));
                // Question i is shown at position 5 - i and its choices A to D show the original
                // answers 2, 1, 4, 3: question 1, key A, sits at position 4, where its A is shown
                // as B, the last letter of CDAB.
                DbConnect.ExecSql("Insert Into SwapPaperQuestion(PaperID,QuestionID,OrderNo,Answer1,Answer2,Answer3,Answer4) Values(" + sp + "," + q + ",?,2,1,4,3)", new P("a", 5 - i));
            }
        }

        private static MakeScore Scores(out DataGridView grid)
        {
            // Opening MakeScore shows a message about the limit of 20 sheets, which OK dismisses
            // and the test requires.
            MakeScore f = new MakeScore();
            using (Dialogs d = new Dialogs(DialogResult.OK))
            {
                f.Show();
                Assert.Contains("chỉ chấm được 20 bài thi", d.All);
            }
            grid = TestEnv.Get<DataGridView>(f, "grid");
            return f;
        }

        private static object Diem(int mautin)
        {
            // A mark is read back as a float, or null where the sheet has none.
            object d = Row("diem", mautin)[0];
            return d is DBNull ? null : (object)Convert.ToSingle(d);
        }

        [Fact]
        public void Mark_ScoresWithTheVersionsKeyUpToTheTrialLimit()
        {
            Paper(4);
            Shuffled("101");
            // 21 sheets of version 101: sheet 2 answers CDAA, sheet 3 ABCD, and all others CDAB,
            // the version's key.
            Sheets(Enumerable.Range(1, 21).Select(i => "00000" + i + " 101 " + (i == 2 ? "CDAA" : i == 3 ? "ABCD" : "CDAB")).ToArray());
            DataGridView grid;
            using (MakeScore f = Scores(out grid))
            {
                // The key rows are in dapan once MakeScore is open; each question now gives 2.5
                // points for a right answer and takes 0.5 for a wrong one.
                DbConnect.ExecSql("Update dapan Set diem=2.5, diemtru=0.5 Where mamon=?", new P("a", PublicVars.CurPaper));
                using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.OK))
                {
                    TestEnv.Call(f, "bnDoMark_Click", null, EventArgs.Empty);
                    // Only 20 sheets are marked.
                    Assert.Contains("Đã chấm 20 bài.", d.All);
                }
            }
            // Sheet 1: 4 x 2.5 = 10. Sheet 2: 3 x 2.5 - 0.5 = 7. Sheet 3 gives the standard key,
            // all wrong under the version: -2, raised to the minimum 0. Sheet 21 is past the limit
            // and has no mark.
            Assert.Equal(new object[] { 10f, 7f, 0f, 10f, null }, new[] { 1, 2, 3, 20, 21 }.Select(Diem).ToArray());
        }

        [Fact]
        public void Mark_OneKeyForEveryVersionWhenTheVersionCheckIsSkipped()
        {
            Paper(4, "SkipSwap=true");
            DataGridView grid;
            using (MakeScore f = Scores(out grid))
            {
                TestEnv.Call(f, "MakeScore_KeyDown", null, new KeyEventArgs(Keys.F2));
                TestEnv.Call(f, "MakeScore_KeyDown", null, new KeyEventArgs(Keys.F9));
            }
            // One common key, version '', 2.5 a question with no penalty, written after the form
            // was closed.
            Key("ABCD", 2.5, 0);
            // Versions 101 and 102 are not listed in dethi, yet both are marked with the common
            // key.
            Sheets("000001 101 ABCD", "000002 102 ABCA");
            using (MakeScore f = Scores(out grid))
            using (new Dialogs(DialogResult.OK, DialogResult.OK))
                TestEnv.Call(f, "bnDoMark_Click", null, EventArgs.Empty);
            // ABCD gives 4 x 2.5 = 10; ABCA gives 3 x 2.5 = 7.5, the wrong answer costing nothing.
            Assert.Equal(new object[] { 10f, 7.5f }, new[] { 1, 2 }.Select(Diem).ToArray());
        }

        [Fact]
        public void ScoreSubOption_SavesForThisPaperOrForAll()
        {
            // A second paper, made first, to see which save reaches it.
            string other = Paper(4);
            Paper(4);
            Func<ScoreSubOption, string, object> save = (o, bn) =>
            {
                TestEnv.Load(o);
                // rr2 and R3 show up in the saved row as RoundMode 4 and MarkOpt 3, with Minus 10.
                TestEnv.Get<RadioButton>(o, "rr2").Checked = true;
                TestEnv.Get<RadioButton>(o, "R3").Checked = true;
                TestEnv.Get<NumericUpDown>(o, "nMinus").Value = 10;
                return TestEnv.Call(o, bn, null, EventArgs.Empty);
            };
            string q = "Select RoundMode,MarkOpt,Minus,MaxPoint From Subject Where SubjectNbr=?";
            // bnOK saves to the current paper only; the other keeps the defaults from Paper:
            // RoundMode 2, MarkOpt 0, Minus 0, MaxPoint 10.
            using (ScoreSubOption o = new ScoreSubOption()) save(o, "bnOK_Click");
            Assert.Equal(new object[] { 4, 3, 10.0, 10.0 }, DbConnect.Select(q, new P("a", PublicVars.CurPaper)).Rows[0].ItemArray);
            Assert.Equal(new object[] { 2, 0, 0.0, 10.0 }, DbConnect.Select(q, new P("a", other)).Rows[0].ItemArray);
            // bnSaveAll copies the same options to the other paper.
            using (ScoreSubOption o = new ScoreSubOption()) save(o, "bnSaveAll_Click");
            Assert.Equal(new object[] { 4, 3, 10.0, 10.0 }, DbConnect.Select(q, new P("a", other)).Rows[0].ItemArray);
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // vi-VN writes decimals with a comma; 9.5 must still be saved as 9.5.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("vi-VN");
            try
            {
                using (ScoreSubOption o = new ScoreSubOption())
                {
                    TestEnv.Load(o);
                    TestEnv.Get<NumericUpDown>(o, "nMaxPoint").Value = 9.5m;
                    TestEnv.Call(o, "bnOK_Click", null, EventArgs.Empty);
                }
            }
            finally
            {
                // The thread's culture is put back even if the save fails, so later tests read
                // numbers as before.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(9.5, DbConnect.Select(q, new P("a", PublicVars.CurPaper)).Rows[0]["MaxPoint"]);
        }

        [Fact]
        public void DAnswers_AssignsPointsEvenlySavesAndSyncsFromTheVersions()
        {
            Paper(4);
            using (DAnswers f = new DAnswers())
            {
                TestEnv.Load(f);
                DataGridView grid = TestEnv.Get<DataGridView>(f, "grid");
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    // OK with no key is refused and nothing is written to dapan.
                    TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
                    Assert.Contains("Đáp án chưa đúng!", d.All);
                }
                Assert.Equal(0, DbConnect.Select("Select * From dapan Where mamon=?", new P("a", PublicVars.CurPaper)).Rows.Count);
                // The four questions get the answers D, C, B, A.
                for (int i = 0; i < 4; i++) ((DataTable)grid.DataSource).Rows[i]["dapan"] = "DCBA"[i].ToString();
                // AsignPoint is given 2.5 for a right answer and 0.5 for a wrong one, then
                // confirmed.
                using (new Dialogs((Action<Form>)(a => { ((AsignPoint)a).nPointPlus.Value = 2.5m; ((AsignPoint)a).nPointMin.Value = 0.5m; TestEnv.Call(a, "bnOK_Click", null, EventArgs.Empty); })))
                    TestEnv.Call(f, "bnDyn_Click", null, EventArgs.Empty);
                // No answers the question that follows the save.
                using (new Dialogs(DialogResult.No))
                    TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
                Assert.Equal("DCBA 2.5 0.5", KeyText());
                // A version makes the questions' standard answers, ABCD, available to sync from.
                Shuffled("101");
                using (Dialogs d = new Dialogs(DialogResult.Yes))
                {
                    // Syncing asks to replace the existing key; Yes takes ABCD from the questions
                    // and leaves no points, read as 0.
                    TestEnv.Call(f, "bnSyn_Click", null, EventArgs.Empty);
                    Assert.Contains("Môn thi đã có đáp án chuẩn, thay thế?", d.All);
                }
            }
            Assert.Equal("ABCD 0 0", KeyText());
        }

        [Fact]
        public void DAnswers_TypedAnswersAreUpperCasedAndDigitsBecomeLetters()
        {
            Paper(4);
            using (DAnswers f = new DAnswers())
            {
                f.Show();
                DataGridView grid = TestEnv.Get<DataGridView>(f, "grid");
                for (int i = 0; i < 4; i++)
                {
                    // Typing into column 2, then moving the current cell to column 3, commits each
                    // edit: d becomes D, 3 becomes C, b becomes B and 1 becomes A.
                    grid.CurrentCell = grid[2, i];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "d3b1"[i].ToString();
                    grid.CurrentCell = grid[3, i];
                }
                using (new Dialogs(DialogResult.No))
                    TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            }
            Assert.StartsWith("DCBA ", KeyText());
        }

        [Fact]
        public void DAnswers_OneKeyForAllVersionsIsReplacedAndTheVersionsKeysKept()
        {
            Paper(2, "SkipSwap=true, AnswerOption=true");
            // Version 101 already has its own key, A for question 1.
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan) Values(?,'101',1,'A')", new P("a", PublicVars.CurPaper));
            using (DAnswers f = new DAnswers())
            {
                TestEnv.Load(f);
                DataTable t = (DataTable)TestEnv.Get<DataGridView>(f, "grid").DataSource;
                t.Rows[0]["dapan"] = "B";
                t.Rows[1]["dapan"] = "C";
                // Saving twice must not duplicate rows.
                for (int i = 0; i < 2; i++)
                    using (new Dialogs(DialogResult.No))
                        TestEnv.Call(f, "bnOK_Click", null, EventArgs.Empty);
            }
            // The common key becomes BC and version 101 keeps its one row.
            Assert.Equal("BC 0 0", KeyText());
            Assert.Equal(1, DbConnect.Select("Select * From dapan Where mamon=? And made='101'", new P("a", PublicVars.CurPaper)).Rows.Count);
        }

        private static string KeyText()
        {
            DataTable t = DbConnect.Select("Select dapan, diem, diemtru From dapan Where mamon=? And made='' Order By cauhoi", new P("a", PublicVars.CurPaper));
            // Only the first row's points are shown. A missing value reads as "0" + "" = 0, and
            // 2.5 as "02.5" = 2.5, so a key ABCD without points gives "ABCD 0 0"; an empty key
            // makes Rows[0] fail.
            return string.Concat(t.Rows.Cast<DataRow>().Select(r => r[0])) + " " + Convert.ToSingle("0" + t.Rows[0][1]) + " " + Convert.ToSingle("0" + t.Rows[0][2]);
        }

        public static void Key(string answers, double diem, double tru)
        {
            // Writes the common key, version '', one row per letter, all with the same points and
            // penalty.
            for (int i = 0; i < answers.Length; i++)
                DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(?,'',?,?,?,?)", new P("a", PublicVars.CurPaper), new P("b", i + 1), new P("c", answers[i].ToString()), new P("d", diem), new P("e", tru));
        }

        private static string Marks(string set, params string[] answers)
        {
            // set stays in Subject, so each call builds on the earlier ones; LoadOption makes
            // marking see it.
            DbConnect.ExecSql("Update Subject Set " + set + " Where SubjectNbr=?", new P("a", PublicVars.CurPaper));
            DbTools.LoadOption();
            // Each sheet is marked against the common key, and the float results are joined by
            // spaces.
            return string.Join(" ", answers.Select(a => (float)DbTools.DoMarkOne(PublicVars.CurPaper, "", a)));
        }

        [Fact]
        public void Marking_PointsPenaltiesRoundingAndBounds()
        {
            Paper(6, "SkipSwap=true");
            // Six questions, 0.7 a right answer and 0.5 off a wrong one, blanks costing nothing:
            // ABCD-- earns 4 x 0.7 = 2.8 and ABCDA- 5 x 0.7 = 3.5.
            Key("ABCDAB", 0.7, 0.5);
            // RoundMode 1 gives whole marks: 2.8 to 3, 3.5 to 4.
            Assert.Equal("3 4", Marks("RoundMode=1", "ABCD--", "ABCDA-"));
            // RoundMode 2 gives halves: 2.8 to 3, 3.5 stays.
            Assert.Equal("3 3.5", Marks("RoundMode=2", "ABCD--", "ABCDA-"));
            // RoundMode 4 gives quarters: 2.8 to 2.75.
            Assert.Equal("2.75 3.5", Marks("RoundMode=4", "ABCD--", "ABCDA-"));
            // RoundMode 10 gives tenths. ABCDCC: 2.8 - 2 x 0.5 = 1.8. DDDDDD: one right, 0.7 - 5 x
            // 0.5 = -1.8, raised to the minimum 0.
            Assert.Equal("2.8 3.5 1.8 0", Marks("RoundMode=10", "ABCD--", "ABCDA-", "ABCDCC", "DDDDDD"));
            // RoundMode 10 still holds: all right gives 4.2, cut to the maximum 3, and DDDDDD is
            // raised to the minimum 1.
            Assert.Equal("3 1", Marks("MaxPoint=3, MinPoint=1", "ABCDAB", "DDDDDD"));
        }

        [Fact]
        public void Marking_TheTwoOptionalPartsByMarkOpt()
        {
            // Questions 1 and 2 are always marked, part one is 3 and 4, part two 5 and 6; one
            // point each, no penalty, tenths.
            Paper(6, "SkipSwap=true, From1=3, NoQuest1=2, From2=5, NoQuest2=2, RoundMode=10");
            Key("ABCDAB", 1, 0);
            // Base, part one, part two: ABCAAB 2, 1, 2; ABCDAA 2, 2, 1; ABCD-- 2, 2, 0 with part
            // two blank.
            string[] sheets = { "ABCAAB", "ABCDAA", "ABCD--" };
            // MarkOpt 1 expects the base plus the better part: 4 for each sheet.
            Assert.Equal("4 4 4", Marks("MarkOpt=1", sheets));
            // MarkOpt 2 expects only the base, 2, when both parts are answered; the third sheet
            // answered only part one and gets 2 + 2.
            Assert.Equal("2 2 4", Marks("MarkOpt=2", sheets));
            // MarkOpt 3 expects the base plus part one: 3, 4, 4.
            Assert.Equal("3 4 4", Marks("MarkOpt=3", sheets));
            // MarkOpt 4 expects the base plus part two where it is answered, else part one: 4, 3,
            // 4.
            Assert.Equal("4 3 4", Marks("MarkOpt=4", sheets));
            // MarkOpt 5 expects 0 when both parts are answered; the third sheet gets 4.
            Assert.Equal("0 0 4", Marks("MarkOpt=5", sheets));
            // Minus 10 takes 10 percent off 4, leaving 3.6.
            Assert.Equal("3.6 3.6 3.6", Marks("MarkOpt=1, Minus=10", sheets));
        }

        [Fact]
        public void SwapDetail_FormulaTurnsTheStandardKeyIntoTheVersions()
        {
            Paper(4);
            Codes("202");
            Key("ABCD", 1, 0);
            using (SwapDetail f = new SwapDetail())
            {
                TestEnv.Load(f);
                DataTable t = (DataTable)TestEnv.Get<DataGridView>(f, "grid").DataSource;
                // Version 202: question i at position 5 - i, choices A to D showing b, a, d, c;
                // applied to the key ABCD this gives CDAB, as in Shuffled.
                for (int i = 1; i <= 4; i++) t.Rows.Add("202", i, 5 - i, "b", "a", "d", "c");
                TestEnv.Call(f, "RunCmdDefault");
            }
            DbTools.LoadOption();
            // LoadDapan returns the version's answers as a char array; CDAB against version 202
            // marks 4 x 1 = 4.
            Assert.Equal("CDAB", new string((char[])DbTools.LoadDapan(PublicVars.CurPaper, "202")["dapan"]));
            Assert.Equal(4.0, DbTools.DoMarkOne(PublicVars.CurPaper, "202", "CDAB"));
        }

        private static Action<Form> Pick(string file)
        {
            return f =>
            {
                // Every combo box of the file window gets the path, then its Open button is
                // clicked; the controls are copied to arrays first, so changes to the collection
                // during the loop do not break the enumeration.
                foreach (Control c in f.Controls.Cast<Control>().ToArray()) if (c is ComboBox) c.Text = file;
                foreach (Control c in f.Controls.Cast<Control>().ToArray()) if (c is Button && c.Text == "Open") ((Button)c).PerformClick();
            };
        }

        /// <summary>Writes a dBase III table; spec "NAME:C10,NUM:N5.2", a row's values split by spaces.</summary>
        public static void Dbf(string file, string spec, params string[] rows)
        {
            // "NAME:C10,NUM:N5.2" splits into {NAME, C10} and {NUM, N5, 2}: a name, a type letter
            // with its width, and optional decimals.
            string[][] f = spec.Split(',').Select(x => x.Split(':', '.')).ToArray();
            MemoryStream b = new MemoryStream();
            byte[] h = new byte[32];
            // Header: version byte 3, the record count at offset 4, the header length at 8 (32 +
            // 32 per field + 1 terminator), and the record length at 10, one deletion-flag byte
            // plus the widths, e.g. 1 + 10 + 3 + 1 + 5 = 20 for the key table below.
            h[0] = 3;
            BitConverter.GetBytes(rows.Length).CopyTo(h, 4);
            BitConverter.GetBytes((short)(33 + 32 * f.Length)).CopyTo(h, 8);
            BitConverter.GetBytes((short)(1 + f.Sum(x => int.Parse(x[1].Substring(1))))).CopyTo(h, 10);
            b.Write(h, 0, 32);
            foreach (string[] x in f)
            {
                // Field descriptor: name from offset 0, type letter at 11, width at 16, decimals
                // at 17.
                byte[] d = new byte[32];
                Encoding.ASCII.GetBytes(x[0]).CopyTo(d, 0);
                d[11] = (byte)x[1][0];
                d[16] = byte.Parse(x[1].Substring(1));
                d[17] = x.Length > 2 ? byte.Parse(x[2]) : (byte)0;
                b.Write(d, 0, 32);
            }
            // 0x0D ends the field descriptors.
            b.WriteByte(13);
            foreach (string r in rows)
            {
                // A leading space marks the record as not deleted.
                string rec = " ";
                // A trailing space gives an empty last value, written as blanks, so "P 2 " leaves
                // the answer empty.
                string[] v = r.Split(' ');
                for (int i = 0; i < f.Length; i++)
                {
                    int len = int.Parse(f[i][1].Substring(1));
                    // Numbers are right-aligned and text left-aligned in their widths; PadLeft and
                    // PadRight never cut, so a value must fit its width.
                    rec += f[i][1][0] == 'N' ? v[i].PadLeft(len) : v[i].PadRight(len);
                }
                b.Write(Encoding.ASCII.GetBytes(rec), 0, rec.Length);
            }
            // 0x1A ends the file.
            b.WriteByte(26);
            File.WriteAllBytes(file, b.ToArray());
        }

        [Fact]
        public void ImportKey_FromAnExcelSheetOrAFoxProTable()
        {
            string p = Paper(4);
            string dir = (PublicVars.ExamDir + "\\" + p).Replace('\\', '/');
            Directory.CreateDirectory(dir);
            DataTable t = new DataTable("Dapan");
            t.Columns.Add("mamon");
            t.Columns.Add("cauhoi", typeof(int));
            t.Columns.Add("dapan");
            t.Columns.Add("diem", typeof(double));
            // A row of an OTHER paper that the import must skip; this paper's four rows give BADC
            // at 2.5 each.
            t.Rows.Add("OTHER", 1, "E", 9);
            for (int i = 0; i < 4; i++) t.Rows.Add(p, i + 1, "BADC"[i].ToString(), 2.5);
            // The table name Dapan becomes the sheet the sheet picker is expected to show as
            // Dapan$.
            SelvaRa.Exam.ToExcel.Run(t, dir + "/key.xls");
            // The same layout as a dBase table, for this paper the answers CDBA at 1.5.
            Dbf(dir + "/key.dbf", "MAMON:C10,CAUHOI:N3,DAPAN:C1,DIEM:N5.2", "OTHER 1 E 9", p + " 1 C 1.5", p + " 2 D 1.5", p + " 3 B 1.5", p + " 4 A 1.5");
            using (DAnswers f = new DAnswers())
            {
                TestEnv.Load(f);
                Action<Form> sheet = s => { Assert.Equal("Dapan$", ((SheetSelect)s).cboSheets.Text); TestEnv.Get<Button>(s, "bnOK1").PerformClick(); };
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(dir + "/key.xls"), sheet, DialogResult.OK))
                {
                    TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                    // Only the four rows of this paper count.
                    Assert.Contains("Đã import thành công: 4 dòng.", d.All);
                }
                // The sheet has no penalty column, so diemtru reads 0.
                Assert.Equal("BADC 2.5 0", KeyText());
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(dir + "/key.dbf"), DialogResult.OK))
                    TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                // The dBase import replaces the Excel key.
                Assert.Equal("CDBA 1.5 0", KeyText());
                // Question 2 has no answer.
                Dbf(dir + "/blank.dbf", "MAMON:C10,CAUHOI:N3,DAPAN:C1", p + " 1 A", p + " 2 ", p + " 3 B", p + " 4 C");
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(dir + "/blank.dbf"), DialogResult.OK, DialogResult.OK))
                {
                    TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                    // The blank answer is reported and the key stays as it was.
                    Assert.Contains("Đáp án câu hỏi 2 không đúng (nhập ABCDE).", d.All);
                }
                Assert.Equal("CDBA 1.5 0", KeyText());
            }
        }

        [Fact]
        public void ImportKey_PerVersionFromATableWithoutPoints()
        {
            string p = Paper(2, "AnswerOption=true");
            Codes("101");
            DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan) Values(?,'101',1,'D')", new P("a", p));
            string dir = (PublicVars.ExamDir + "\\" + p).Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // With AnswerOption on, a table with MADE and CAUTRON columns fills the key of version
            // 101, which had D for question 1.
            Dbf(dir + "/versions.dbf", "MAMON:C10,MADE:C3,CAUTRON:N3,DAPAN:C1", p + " 101 1 B", p + " 101 2 A");
            using (DAnswers f = new DAnswers())
            {
                TestEnv.Load(f);
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(dir + "/versions.dbf"), DialogResult.OK))
                {
                    TestEnv.Call(f, "bnImport_Click", null, EventArgs.Empty);
                    Assert.Contains("Đã import thành công: 2 dòng.", d.All);
                }
            }
            // Version 101's key is replaced by B, A.
            Assert.Equal("BA", new string((char[])DbTools.LoadDapan(p, "101")["dapan"]));
        }

        /// <summary>A paper with three sheets marked 10, 7.5 and 7.5 in two lots, open in MakeScore.</summary>
        private static MakeScore Marked(out DataGridView grid)
        {
            Paper(4);
            // Sheet 1 is in lot L1, sheets 2 and 3 in L2.
            Sheets("000001 101 ABCD L1", "000002 101 ABCA L2", "000003 101 ABCB L2");
            DbConnect.ExecSql("Update baithi Set diem=10-2.5*(mautin>1) Where mamon=?", new P("a", PublicVars.CurPaper));
            return Scores(out grid);
        }

        private static DataTable Xls(string file)
        {
            // Reads Sheet1 of an Excel file through the Jet provider, with the first row as column
            // names.
            return DbConnect.Select("Select * From [Sheet1$]", new app::System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file + ";Extended Properties=\"Excel 8.0;HDR=Yes;\""));
        }

        [Fact]
        public void Chart_CountsTheSheetsPerMarkAndLotsFilter()
        {
            DataGridView grid;
            using (MakeScore f = Marked(out grid))
            {
                string points = null;
                // The chart window's first curve is read as X:Y pairs, mark and count, then the
                // window is closed.
                using (new Dialogs((Action<Form>)(c => { ZedGraph.IPointList l = TestEnv.Get<ZedGraph.ZedGraphControl>(c, "chart").GraphPane.CurveList[0].Points; points = string.Join(" ", Enumerable.Range(0, l.Count).Select(k => l[k].X + ":" + l[k].Y)); c.Close(); })))
                    TestEnv.Call(f, "bnChart_Click", null, EventArgs.Empty);
                // Two sheets at 7.5 and one at 10.
                Assert.Equal("7.5:2 10:1", points);
                // Lot index 2 shows the two sheets of L2.
                TestEnv.Get<ComboBox>(f, "cboLo").SelectedIndex = 2;
                Assert.Equal(2, grid.RowCount);
            }
        }

        [Fact]
        public void Export_ResultsAndTheAnswersPerQuestionToExcel()
        {
            DataGridView grid;
            using (MakeScore f = Marked(out grid))
            using (Dialogs d = new Dialogs(DialogResult.OK, DialogResult.OK))
            {
                TestEnv.Call(f, "bnExport_Click", null, EventArgs.Empty);
                TestEnv.Call(f, "bnDetail_Click", null, EventArgs.Empty);
            }
            // Both files are named after the exam SAMPLE and the paper, in the exam folder.
            string file = PublicVars.ExamDir + "\\SAMPLE_" + PublicVars.CurPaper;
            DataTable kq = Xls(file + "_KQ.xls");
            // The second result row is sheet 2: lot L2, number 000002, version 101, mark 7.5.
            Assert.Equal(new object[] { PublicVars.CurPaper, "L2", 2.0, "000002", "101", 7.5 }, kq.Rows[1].ItemArray);
            DataTable ct = Xls(file + "_chitietcham.xls");
            // The third detail row is sheet 3, which answered A, B, C, B.
            Assert.Equal(new object[] { "000003", "A", "B", "C", "B" }, new[] { "sbd", "C1", "C2", "C3", "C4" }.Select(c => ct.Rows[2][c]).ToArray());
        }

        [Fact]
        public void CopyTo_WritesTheMarksIntoAFoxProTableBySbd()
        {
            string dir = (PublicVars.ExamDir + "\\dbf").Replace('\\', '/');
            Directory.CreateDirectory(dir);
            // 000001 and 000003 have sheets on the paper; 000009 has none.
            Dbf(dir + "/thisinh.dbf", "SBD:C6,TEN:C10,DIEM:N5.2", "000001 An 0", "000003 Binh 0", "000009 Chi 0");
            DataGridView grid;
            using (MakeScore f = Marked(out grid))
            {
                // The field window maps SBD as the number and DIEM as the mark.
                Action<Form> fields = s => { TestEnv.Get<ComboBox>(s, "cboSbd").SelectedItem = "SBD"; TestEnv.Get<ComboBox>(s, "cboDiem").SelectedItem = "DIEM"; TestEnv.Call(s, "bnOK1_Click", null, EventArgs.Empty); };
                using (Dialogs d = new Dialogs(Pick(dir + "/thisinh.dbf"), fields, DialogResult.OK))
                {
                    TestEnv.Call(f, "bnCopyTo_Click", null, EventArgs.Empty);
                    // Two rows are updated.
                    Assert.Contains("Đã cập nhật được 2 bài", d.All);
                }
            }
            // Read back through the Visual FoxPro provider: 10 and 7.5 are written by number and
            // 000009 keeps 0.
            DataTable t = DbConnect.Select("Select * From thisinh", new app::System.Data.OleDb.OleDbConnection("Provider=vfpoledb.1;Data Source=" + dir));
            Assert.Equal(new object[] { 10.0, 7.5, 0.0 }, t.Rows.Cast<DataRow>().Select(r => r["DIEM"]).ToArray());
        }
    }
}
