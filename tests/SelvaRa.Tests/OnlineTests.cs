/*
 * Drives the online-exam forms through their event handlers against the test databases that
 * TestEnv sets up, then checks the tables and the message texts. The student tests build import
 * files (xls, tab-separated txt, csv) and pass their paths through the file dialog with Pick. A
 * Dialogs scope answers the windows a call opens, one answer per window in order; d.All gives the
 * text the asserts search. The Exam helper makes an exam row, its own Data.dat with subjects S1
 * and S2, and, when asked, a locked paper. The Settings, Subjects and candidate tests pick that
 * exam and move nodes in the SubjectList pickers.
 */
extern alias app;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Aga.Controls.Tree;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SelvaRa.Online;
using Xunit;
using OleDbConnection = app::System.Data.OleDb.OleDbConnection;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The online exam forms: the student list (Online.Students) and the exam preparation
    /// (Online.Settings) with the subjects and candidates lists it opens.
    /// </summary>
    public class OnlineTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so TestEnv.Start runs before every test.
        /// </summary>
        public OnlineTests()
        {
            TestEnv.Start();
        }

        private static string Code()
        {
            // Adds "SV" to the first 8 hex digits of a new GUID, giving a 10-character code such
            // as SV3f2a9c1b, so each test works on its own rows.
            return "SV" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private static void AddStudent(string code, string name, string birth)
        {
            // Every student made here is in class K1 with password x. OleDb binds ? placeholders
            // by position, so the names "1", "2" and "3" only have to be in order.
            DbConnect.ExecSql("Insert Into Student(StudentCode,StudentName,Birthday,ClassName,Pwd) Values(?,?,?,'K1','x')", DbConnect.CnMain,
                new OleDbParameter("1", code), new OleDbParameter("2", name), new OleDbParameter("3", birth));
        }

        private static DataRow Find(string code)
        {
            DataTable dt = DbConnect.Select("Select * From Student Where StudentCode=?", DbConnect.CnMain, new OleDbParameter("1", code));
            // Returns null when no row has the code, which lets the delete tests assert that a
            // student is gone.
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private static string TextFile(string ext, params string[] lines)
        {
            // Each call gets a fresh GUID file name in DataDir. The extension decides how the form
            // reads the file: tab-separated rows for .txt, one code per line for .csv.
            string file = Path.Combine(TestEnv.DataDir, Guid.NewGuid().ToString("N") + ext);
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>Works the file dialog: types the path as the file name and presses Open.</summary>
        private static Action<Form> Pick(string file)
        {
            // Sets the path as the text of the dialog's editable (DropDown style) combo, then
            // clicks the button captioned Open. This works only while both are direct children of
            // the dialog form.
            return f =>
            {
                foreach (Control c in f.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
                foreach (Control c in f.Controls)
                    if (c is Button && c.Text == "Open") ((Button)c).PerformClick();
            };
        }

        private static void Select(Students f, string code)
        {
            // Clears the selection first, then selects every row whose Code cell matches, because
            // mnuEdit and mnuDel work on the selected rows.
            DataGridView grd = TestEnv.Get<DataGridView>(f, "grdMain");
            grd.ClearSelection();
            foreach (DataGridViewRow r in grd.Rows)
                if (r.Cells["Code"].Value.ToString() == code) r.Selected = true;
        }

        [Fact]
        public void ImportStudents_FromXls()
        {
            string a = Code(), b = Code();
            string file = Path.Combine(TestEnv.DataDir, a + ".xls");
            HSSFWorkbook wb = new HSSFWorkbook();
            ISheet sh = wb.CreateSheet("Sheet1");
            // Row 0 is the header masv, tensv, ngaysinh, malop, followed by two students. Every
            // cell is written as a string, so the birthdays stay text such as 03/04/2001.
            string[][] data = { new[] { "masv", "tensv", "ngaysinh", "malop" }, new[] { a, "Nguyễn Văn An", "01/02/2000", "K1" }, new[] { b, "Trần Thị Bình", "03/04/2001", "K2" } };
            for (int i = 0; i < data.Length; i++)
            {
                IRow row = sh.CreateRow(i);
                for (int j = 0; j < 4; j++) row.CreateCell(j).SetCellValue(data[i][j]);
            }
            // HSSFWorkbook writes the legacy binary .xls format.
            using (FileStream fs = File.Create(file)) wb.Write(fs);
            using (Students f = new Students())
            {
                f.Show();
                // The answers go in the order the windows open: OK for the first message, the file
                // dialog through Pick, then OK for the closing summary.
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(file), DialogResult.OK))
                {
                    TestEnv.Call(f, "bnImportOne_Click", null, EventArgs.Empty);
                    Assert.Contains("Import thêm 2 sinh viên", d.All);
                }
            }
            DataRow r = Find(b);
            Assert.Equal("Trần Thị Bình", r["StudentName"]);
            Assert.Equal("03/04/2001", r["Birthday"]);
            Assert.Equal("K2", r["ClassName"]);
            // The stored password is not the birthday text itself. Both imported students get
            // passwords of equal length, which the next assert checks.
            Assert.NotEqual("03/04/2001", r["Pwd"]);
            Assert.Equal(Find(a)["Pwd"].ToString().Length, r["Pwd"].ToString().Length);
        }

        [Fact]
        public void AddAndEditStudent()
        {
            string code = Code();
            using (Students f = new Students())
            {
                f.Show();
                // Runs inside the Student window that mnuAdd_Click opens. It fills every field and
                // saves with bnOK1_Click.
                Action<Form> add = s =>
                {
                    Student st = (Student)s;
                    st.txtCode.Text = code;
                    st.txtStName.Text = "Lê Văn Cường";
                    st.txtBirth.Text = "05/06/2002";
                    st.txtClass.Text = "K3";
                    TestEnv.Call(st, "bnOK1_Click", null, EventArgs.Empty);
                };
                using (new Dialogs(add)) TestEnv.Call(f, "mnuAdd_Click", null, EventArgs.Empty);
                Assert.Equal("Lê Văn Cường", Find(code)["StudentName"]);
                // Kept so the edit below can prove that saving leaves the password unchanged.
                string pwd = Find(code)["Pwd"].ToString();

                // The same code again is refused and the window stays open.
                using (Student st = new Student())
                {
                    st.Show();
                    st.txtCode.Text = code;
                    st.txtStName.Text = "X";
                    using (Dialogs d = new Dialogs(DialogResult.OK))
                    {
                        TestEnv.Call(st, "bnOK1_Click", null, EventArgs.Empty);
                        Assert.Contains("Mã sinh viên đã có!", d.All);
                    }
                    // After the refusal, Added stays 0 and the form stays visible, so the user can
                    // correct the code.
                    Assert.Equal(0, st.Added);
                    Assert.True(st.Visible);
                }

                // mnuEdit_Click opens the student in the selected row, so the row must be selected
                // first.
                Select(f, code);
                Action<Form> edit = s =>
                {
                    Student st = (Student)s;
                    // Appends to the name already shown, which proves the edit window loads the
                    // stored values.
                    st.txtStName.Text = st.txtStName.Text + " Minh";
                    st.txtClass.Text = "K4";
                    TestEnv.Call(st, "bnOK1_Click", null, EventArgs.Empty);
                };
                using (new Dialogs(edit)) TestEnv.Call(f, "mnuEdit_Click", null, EventArgs.Empty);
                DataRow r = Find(code);
                Assert.Equal("Lê Văn Cường Minh", r["StudentName"]);
                Assert.Equal("K4", r["ClassName"]);
                Assert.Equal(pwd, r["Pwd"]);
                // After the save, the grid still has the edited row selected and shows the new
                // class K4 in its stClass column.
                Assert.Equal("K4", TestEnv.Get<DataGridView>(f, "grdMain").SelectedRows[0].Cells["stClass"].Value);
            }
        }

        [Fact]
        public void DeleteSelectedStudents()
        {
            string code = Code();
            AddStudent(code, "Phạm Dũng", "01/01/2000");
            using (Students f = new Students())
            {
                f.Show();
                Select(f, code);
                // The Yes answer confirms the deletion prompt.
                using (new Dialogs(DialogResult.Yes)) TestEnv.Call(f, "mnuDel_Click", null, EventArgs.Empty);
            }
            Assert.Null(Find(code));
        }

        [Fact]
        public void UpdateStudentsFromTextFile()
        {
            string a = Code(), b = Code();
            AddStudent(a, "A", "01/01/2000");
            AddStudent(b, "B", "01/01/2000");
            // A header line comes first. Both rows change the name and birthday and set class K9.
            string file = TextFile(".txt", "masv\ttensv\tngaysinh\tmalop", a + "\tHoàng An\t02/02/2000\tK9", b + "\tHoàng Bình\t03/03/2000\tK9");
            using (Students f = new Students())
            {
                f.Show();
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(file), DialogResult.OK))
                {
                    TestEnv.Call(f, "bnEdit_Click", null, EventArgs.Empty);
                    Assert.Contains("Đã sửa 2 sinh viên", d.All);
                }
            }
            Assert.Equal("Hoàng Bình", Find(b)["StudentName"]);
            Assert.Equal("03/03/2000", Find(b)["Birthday"]);
            // Checks the first row too, so both lines of the file were applied.
            Assert.Equal("K9", Find(a)["ClassName"]);
        }

        [Fact]
        public void DeleteStudentsFromCsvFile()
        {
            string a = Code(), b = Code(), c = Code();
            AddStudent(a, "A", "");
            AddStudent(b, "B", "");
            AddStudent(c, "C", "");
            // The header masv is followed by codes a and c. Student b is not listed and must
            // survive.
            string file = TextFile(".csv", "masv", a, c);
            using (Students f = new Students())
            {
                f.Show();
                using (Dialogs d = new Dialogs(DialogResult.OK, Pick(file), DialogResult.OK))
                {
                    TestEnv.Call(f, "bnDelete_Click", null, EventArgs.Empty);
                    Assert.Contains("Xóa được 2 sinh viên", d.All);
                }
            }
            Assert.Null(Find(a));
            Assert.NotNull(Find(b));
            Assert.Null(Find(c));
        }

        // An exam with its Data.dat and two papers S1, S2; a printed (locked) version when asked.
        private class Exam
        {
            /// <summary>
            /// Each Exam gets new GUIDs, so several exams can live side by side in one test.
            /// </summary>
            public Guid Id = Guid.NewGuid(), Sub1 = Guid.NewGuid(), Sub2 = Guid.NewGuid();
            public OleDbConnection Cn;

            public Exam(bool locked)
            {
                // "ON" plus 6 hex digits of the id serves as both the ExamNbr and the name of the
                // exam's folder under DataDir.
                string nbr = "ON" + Id.ToString("N").Substring(0, 6);
                DbConnect.ExecSql("Insert Into Exam (ExamID, ExamNbr, Descr) Values (?,?,'Thi online')", DbConnect.CnMain, new OleDbParameter("1", Id), new OleDbParameter("2", nbr));
                Directory.CreateDirectory(Path.Combine(TestEnv.DataDir, nbr));
                string file = Path.Combine(TestEnv.DataDir, nbr, "Data.dat");
                // Copies the sample database to the exam folder, then opens it through the Jet OLE
                // DB provider for the inserts below.
                DbConnect.CopySampleData(file);
                Cn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file);
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (?,'S1','Toán')", Cn, new OleDbParameter("1", Sub1));
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr) Values (?,'S2','Lý')", Cn, new OleDbParameter("1", Sub2));
                // A SwapPaper row for S1 with LockedBy set makes the exam count as printed.
                // Without it, the Settings form refuses the exam, as the next test shows.
                if (locked)
                    DbConnect.ExecSql("Insert Into SwapPaper (PaperID, PaperNbr, SubjectID, LockedBy) Values (?,'101',?,'admin')", Cn, new OleDbParameter("1", Guid.NewGuid()), new OleDbParameter("2", Sub1));
            }

            public object Double2(Guid sub)
            {
                // Reads the first row of the result, so it throws if the subject id does not
                // exist.
                return DbConnect.Select("Select Double2 From Subject Where SubjectID=?", Cn, new OleDbParameter("1", sub)).Rows[0][0];
            }
        }

        private static Settings OpenSettings(Exam ex)
        {
            Settings f = new Settings();
            f.Show();
            // Setting SelectedValue runs the form's check on the chosen exam, the same as picking
            // it by hand.
            TestEnv.Get<ComboBox>(f, "cboExam").SelectedValue = ex.Id;
            return f;
        }

        /// <summary>Works the picker as a user: double-clicks the node on the left, which moves it right.</summary>
        private static void MoveRight(Form f, string list, string id)
        {
            SelvaRa.Shared.SubjectList lst = TestEnv.Get<SelvaRa.Shared.SubjectList>(f, list);
            PmtTree tv = TestEnv.Get<PmtTree>(lst, "tvLeft");
            // Finds the node by its id string. The double-click handler is then called directly
            // with null event args.
            tv.SelectedNode = tv.FindNodeAdv(id);
            TestEnv.Call(lst, "tvLeft_NodeMouseDoubleClick", tv, null);
        }

        [Fact]
        public void Settings_SavesTheExamAndTimeWindow()
        {
            Exam ex = new Exam(true);
            DateTime start = new DateTime(2030, 1, 25, 8, 0, 0), end = new DateTime(2030, 1, 25, 9, 30, 0);
            using (Settings f = OpenSettings(ex))
            {
                TestEnv.Get<DateTimePicker>(f, "dpStart").Value = start;
                TestEnv.Get<DateTimePicker>(f, "dpEnd").Value = end;
                // Choosing rad2 is saved as ViewResult 1, as the asserts below show.
                TestEnv.Get<RadioButton>(f, "rad2").Checked = true;
                TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            }
            // Setting is read as a single row, and every save changes that one row.
            DataRow r = DbConnect.Select("Select * From Setting", DbConnect.CnMain).Rows[0];
            Assert.Equal(ex.Id, r["ExamID"]);
            Assert.Equal(start, r["StartTime"]);
            Assert.Equal(end, r["EndTime"]);
            Assert.Equal(1, r["ViewResult"]);
            Assert.Equal(true, r["Control"]);
            using (Settings f = new Settings())
            {
                f.Show();
                Assert.Equal(ex.Id, TestEnv.Get<ComboBox>(f, "cboExam").SelectedValue);
                Assert.Equal(end, TestEnv.Get<DateTimePicker>(f, "dpEnd").Value);
                Assert.True(TestEnv.Get<RadioButton>(f, "rad2").Checked);
                // "(Tắt online)" switches it off.
                TestEnv.Get<ComboBox>(f, "cboExam").SelectedIndex = 0;
                TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
            }
            Assert.Equal(Guid.Empty, DbConnect.Select("Select * From Setting", DbConnect.CnMain).Rows[0]["ExamID"]);
        }

        [Fact]
        public void Settings_RefusesAnUnprintedExamAndAnEmptyWindow()
        {
            Exam ex = new Exam(true), unprinted = new Exam(false);
            using (Settings f = OpenSettings(ex))
            {
                ComboBox cbo = TestEnv.Get<ComboBox>(f, "cboExam");
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    // Choosing the exam that has no locked paper shows the message and puts the
                    // combo back on the exam chosen before.
                    cbo.SelectedValue = unprinted.Id;
                    Assert.Contains("Chưa tạo đề hoán vị hoặc chưa in đề cho thi online!", d.All);
                }
                Assert.Equal(ex.Id, cbo.SelectedValue);
                // An end time equal to the start is refused, and the form stays open.
                TestEnv.Get<DateTimePicker>(f, "dpEnd").Value = TestEnv.Get<DateTimePicker>(f, "dpStart").Value;
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    TestEnv.Call(f, "bnOK1_Click", null, EventArgs.Empty);
                    Assert.Contains("Giờ kết thúc phải lớn hơn!", d.All);
                }
                Assert.True(f.Visible);
            }
            // Opened on the saved exam, a refused choice goes back to it.
            DbConnect.ExecSql("Update Setting Set ExamID=?, StartTime=?, EndTime=?, ViewResult=0", DbConnect.CnMain, new OleDbParameter("1", ex.Id), new OleDbParameter("2", DateTime.Today), new OleDbParameter("3", DateTime.Today.AddHours(1)));
            using (Settings f = new Settings())
            {
                f.Show();
                ComboBox cbo = TestEnv.Get<ComboBox>(f, "cboExam");
                using (new Dialogs(DialogResult.OK)) cbo.SelectedValue = unprinted.Id;
                Assert.Equal(ex.Id, cbo.SelectedValue);
            }
        }

        [Fact]
        public void Subjects_SavesTheOnlineSubjects()
        {
            Exam ex = new Exam(true);
            // "Xem điểm" needs the score scale of each online subject.
            using (Subjects s = new Subjects())
            {
                // With MarkInline set, saving needs a score scale for each chosen subject. S2 has
                // no rows in dapan yet, so the save is refused.
                s.ExamID = ex.Id;
                s.MarkInline = true;
                s.cnn = ex.Cn;
                s.Show();
                MoveRight(s, "lstSubject", ex.Sub2.ToString());
                using (Dialogs d = new Dialogs(DialogResult.OK))
                {
                    TestEnv.Call(s, "bnOK1_Click", null, EventArgs.Empty);
                    Assert.Contains("Chưa nhập thang điểm cho môn thi S2", d.All);
                }
            }
            // The refused save leaves Double2 of S2 null.
            Assert.Equal(DBNull.Value, ex.Double2(ex.Sub2));
            // Adds one answer for S2, worth 0.5 points. After the save below, Double2 of S2
            // becomes 1.0.
            DbConnect.ExecSql("Insert Into dapan (mamon, made, cauhoi, dapan, diem) Values ('S2', '', 1, 'A', 0.5)", ex.Cn);
            using (Settings f = OpenSettings(ex))
            {
                // rad1 is checked before opening the subjects list from the Settings form.
                TestEnv.Get<RadioButton>(f, "rad1").Checked = true;
                Action<Form> pick = s =>
                {
                    MoveRight(s, "lstSubject", ex.Sub2.ToString());
                    TestEnv.Call(s, "bnOK1_Click", null, EventArgs.Empty);
                };
                using (new Dialogs(pick)) TestEnv.Call(f, "pmtMenuButton1_Click", null, EventArgs.Empty);
            }
            Assert.Equal(1.0, ex.Double2(ex.Sub2));
            // S1 was not moved right, and its Double2 is saved as 0.0.
            Assert.Equal(0.0, ex.Double2(ex.Sub1));
        }

        [Fact]
        public void StudentSubject_SavesTheCandidates()
        {
            Exam ex = new Exam(true);
            // Sets Double2 to 1 on every subject before the candidates are chosen.
            DbConnect.ExecSql("Update Subject Set Double2=1", ex.Cn);
            string a = Code(), b = Code();
            AddStudent(a, "A", "");
            AddStudent(b, "B", "");
            using (Settings f = OpenSettings(ex))
            {
                Action<Form> pick = s =>
                {
                    // b is chosen for the first subject. The combo then moves to index 1, where a
                    // and b are both chosen. That makes three StudentSubject rows in all.
                    MoveRight(s, "lstStudent", b);
                    TestEnv.Get<ComboBox>(s, "cboSubject").SelectedIndex = 1;
                    MoveRight(s, "lstStudent", a);
                    MoveRight(s, "lstStudent", b);
                    TestEnv.Call(s, "bnOK1_Click", null, EventArgs.Empty);
                };
                using (new Dialogs(pick)) TestEnv.Call(f, "pmtMenuButton2_Click", null, EventArgs.Empty);
            }
            DataTable dt = DbConnect.Select("Select * From StudentSubject Order By StudentCode", ex.Cn);
            Assert.Equal(3, dt.Rows.Count);
            // DataTable.Select needs Convert to compare the Guid column with a string. Only b is a
            // candidate for S1, which also shows that combo index 0 is S1.
            Assert.Single(dt.Select("SubjectID=Convert('" + ex.Sub1 + "','System.Guid')"));
            Assert.Equal(b, dt.Select("SubjectID=Convert('" + ex.Sub1 + "','System.Guid')")[0]["StudentCode"]);
        }
    }
}
