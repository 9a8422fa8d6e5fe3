/*
 * Shows the answer-sheet rows of the current subject (vBaithi filtered by PublicVars.CurPaper) in
 * a read-only grid. It marks each row with problem flags and lets the user add, edit, delete,
 * undo, filter, import and view the scanned images of those rows. LoadData fetches the rows, then
 * UpdateBaithi fills the computed columns slblk, sldbl, loisbd, loitrung, loide, loibl and
 * trangthai. Those checks read shared state: dsdethi for the known made codes, CodeMin, CodeMax
 * and SkipCode for the sbd ranges, and the DbTools options. TaskList_Load must therefore call
 * LoadDethi and LoadSetting before LoadData. After each edit, only the affected flags are
 * recomputed, and the logic filter and the lot combo combine into one grid filter expression.
 */
namespace SelvaRa.Marker
{
    using SelvaRa.Sample;
    using SelvaRa.Scanner;
    using Microsoft.Win32;
    using PmtSoft.Windows.Forms;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Form whose grid is bound to a DataTable built in LoadData; handlers cast grid.DataSource
    /// back to DataTable, so they assume LoadData has already run.
    /// </summary>
    public class TaskList : FormBase
    {
        /// <summary>
        /// Upper bound for an accepted sbd, read by CodeCheck; LoadSetting sets long.MaxValue when
        /// no range row exists.
        /// </summary>
        private long CodeMax;
        /// <summary>
        /// Lower bound for an accepted sbd; LoadSetting sets 0 when no range row exists.
        /// </summary>
        private long CodeMin;
        private SplitContainer split1;
        private SplitContainer split2;
        private PmtDataGridView grid;
        private Label lblSubject;
        private Label lblExam;
        private Label label2;
        private Label label1;
        private PmtMenuButton bnSubInfo;
        private ContextMenuStrip popupSubject;
        private ToolStripMenuItem mnuSubEdit;
        private ToolStripMenuItem mnuSwapEdit;
        private ToolStripMenuItem mnuCodeEdit;
        private DataGridViewTextBoxColumn mautin;
        private DataGridViewTextBoxColumn TT;
        private DataGridViewTextBoxColumn cLocham;
        private DataGridViewTextBoxColumn tenfile;
        private DataGridViewTextBoxColumn slblk;
        private DataGridViewTextBoxColumn sldbl;
        private DataGridViewTextBoxColumn ESBD;
        private DataGridViewTextBoxColumn Emade;
        private DataGridViewTextBoxColumn Ebai;
        private DataGridViewTextBoxColumn Etrung;
        private DataGridViewTextBoxColumn SBD;
        private DataGridViewTextBoxColumn made;
        private DataGridViewTextBoxColumn traloi;
        private ContextMenuStrip popupMain;
        private ToolStripMenuItem mnuAdd;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuEdit;
        private PmtMenuButton bnDelete;
        private PmtMenuButton bnEdit;
        private PmtMenuButton bnNew;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuViewImage;
        private PmtMenuButton bnImport;
        private PmtMenuButton bnImportParam;
        private PmtMenuButton bnLogicFilter;
        private PmtMenuButton bnExit;
        private PmtComboBox cboLo;
        private PmtLabel lblLo;
        private PmtMenuButton bnCustom;
        protected PmtMenuButton bnViewImage;
        private PmtMenuButton bnUndo;
        private PmtMenuButton bnReport;
        private PmtLabel lblSumTask;
        private PmtLabel pmtLabel1;
        /// <summary>
        /// Created here as well as in bnViewImage_Click, so TaskList_FormClosed can call Close
        /// without a null check.
        /// </summary>
        private ViewForm viewForm = new ViewForm();
        /// <summary>
        /// List of made codes from table dethi for this subject, compared as strings by
        /// UpdateLoiDe.
        /// </summary>
        private ArrayList dsdethi = new System.Collections.ArrayList();
        /// <summary>
        /// Set only while UpdateBaithi(ref DataTable) runs, so that duplicate checks see every
        /// non-deleted sbd of the subject; null otherwise, and then single-row checks use the row's
        /// own table.
        /// </summary>
        private DataTable dssbd = null;
        /// <summary>
        /// Current logic-filter expression; empty means no logic filter, and
        /// cboLo_SelectedIndexChanged wraps it in parentheses before ANDing a lot condition.
        /// </summary>
        private string filter = "";
        private IContainer components = null;
        /// <summary>
        /// Rows of ttlo with thieu=true after LoadSetting; each gives an sbdmin..sbdmax range that
        /// CodeCheck rejects.
        /// </summary>
        private System.Data.DataRow[] SkipCode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator4;

        public TaskList()
        {
            this.InitializeComponent();
        }

        private void TaskList_Resize(object sender, EventArgs e)
        {
            // Keeps the exit button flush with the right edge of the bottom panel whenever the
            // form resizes.
            this.bnExit.Left = this.split2.Panel2.Width - this.bnExit.Width;
        }

        private bool LoadData()
        {
            this.grid.AutoGenerateColumns = false;
            // Unless PubVars.IsValid or PubVars.UseSD is set, only the first 20 rows are fetched.
            // The extra ' ' column trangthai gives UpdateBaithi a column to write its edit mark
            // into. Rows with xoa = -1 are the soft-deleted ones and are left out.
            DataTable dataSource = DbConnect.Select("Select " + ((PubVars.IsValid || PubVars.UseSD) ? "" : " top 20 ") + "*,' ' as trangthai From vBaithi Where mamon=? And xoa <> -1 Order By mautin", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            // BindLot runs before the grid is bound, so the lot combo is ready when a filter later
            // reads it.
            this.BindLot();
            // Flags are computed on the table before binding, so the grid first paints with them
            // filled in.
            this.UpdateBaithi(ref dataSource);
            this.grid.DataSource = dataSource;
            return true;
        }

        private void TaskList_Load(object sender, EventArgs e)
        {
            // The result is not used by the rest of this method.
            string txtInfo = Config.RandString();
            if (!(PubVars.IsValid || PubVars.UseSD))
            {
                MsgBox.Show("Phần mềm chưa đăng ký, chỉ sửa được 20 bài thi.", PublicVars.msgTitle);
            }
            Program.StartWait(this);
            base.MinimumSize = base.Size;
            this.TaskList_Resize(null, null);
            // Options must be loaded before flag computation, because UpdateSlLoi, UpdateLoiDe and
            // CheckOption read DbTools settings.
            DbTools.LoadOption();
            this.dsdethi = this.LoadDethi();
            this.LoadSetting();
            if (!this.LoadData())
            {
                Program.StopWait();
                base.Close();
            }
            else
            {
                // One non-empty traloi is taken as a sample; its length is treated as the number
                // of questions on a sheet.
                DataTable table = DbConnect.Select("Select Top 1 traloi From vbaithi Where mamon=? And Len(traloi)>0", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
                // When the subject has no question count, it is refreshed first; if still zero, it
                // is taken from the sample. Example: the sample traloi has 40 characters, so
                // Subject.NoOfQuestions and NumOfQuests both become 40. With no sample the form
                // closes.
                if (PublicVars.NumOfQuests <= 0)
                {
                    SwapList.UpdateNoOfQuestion();
                    if (PublicVars.NumOfQuests <= 0)
                    {
                        if (table.Rows.Count > 0)
                        {
                            DbConnect.ExecSql("Update Subject Set NoOfQuestions=? Where SubjectID=?", new OleDbParameter[] { new OleDbParameter("?", table.Rows[0][0].ToString().Length), new OleDbParameter("?", PublicVars.CurPaperID) });
                            PublicVars.NumOfQuests = table.Rows[0][0].ToString().Length;
                        }
                        else
                        {
                            MsgBox.Show("Chưa nhập số câu hỏi, vào sửa môn thi để cập nhật số câu hỏi.", PublicVars.msgTitle);
                            base.Close();
                            return;
                        }
                    }
                }
                if (table.Rows.Count > 0)
                {
                    // When the stored count and the sample length disagree, only a notice is shown
                    // and loading goes on.
                    if (table.Rows[0][0].ToString().Length != PublicVars.NumOfQuests)
                    {
                        string[] strArray2 = new string[5];
                        strArray2[0] = "Lưu ý: \nSố câu hỏi của môn thi (đã nhập):";
                        strArray2[1] = PublicVars.NumOfQuests.ToString();
                        strArray2[2] = "\nSố câu hỏi của một bài thi: ";
                        strArray2[3] = table.Rows[0][0].ToString().Length.ToString();
                        MsgBox.Show(string.Concat(strArray2), PublicVars.msgTitle);
                    }
                }
                DbTools.SynSwapCode(true);
                this.lblExam.Text = PublicVars.CurExamDescr;
                this.lblSubject.Text = PublicVars.CurPaperDescr;
                this.EnableWithSwap();
                // Called with nulls to set the initial enabled state of the buttons and menus.
                this.grid_SelectionChanged(null, null);
                this.SetUndoEnable();
                PubVars.DemoCount = 0;
                Program.StopWait();
            }
        }

        private void SetUndoEnable()
        {
            // Undo is offered only when vbienban has any row for this subject.
            this.bnUndo.Enabled = DbConnect.Select("Select * From vbienban where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) }).Rows.Count != 0;
        }

        /// <summary>
        /// Fills the lot combo from the distinct locham values of this subject. Zero or one
        /// distinct value hides the combo and its label, which bnLogicFilter_Click treats as having
        /// no lot filter. Otherwise an extra row is inserted at index 0, and
        /// cboLo_SelectedIndexChanged treats index 0 as showing every lot.
        /// </summary>
        private void BindLot()
        {
            DataTable src = DbConnect.Select("Select distinct locham as id, locham From baithi Where mamon=? Order By locham", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            if (src.Rows.Count <= 1)
            {
                this.lblLo.Visible = false;
                this.cboLo.Visible = false;
            }
            else
            {
                this.lblLo.Visible = this.cboLo.Visible = true;
                DataRow row = src.NewRow();
                row.ItemArray = new object[] { @"\", "Tất cả" };
                src.Rows.InsertAt(row, 0);
                try
                {
                    // The empty lot gets a display name. The catch covers the case where no row
                    // has an empty locham and indexing [0] throws.
                    src.Select("locham=''")[0]["locham"] = "Gốc";
                }
                catch
                {
                }
                this.cboLo.DataSource = src;
                this.cboLo.DisplayMember = "locham";
                this.cboLo.ValueMember = "id";
            }
        }

        private int CountError(string traloi, string sym)
        {
            string txt1 = "";
            string txt2 = "";
            if (DbTools.From1 > 0)
            {
                txt1 = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
                txt2 = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
            }
            txt1 = txt1.ToString().Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
            txt2 = txt2.ToString().Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
            traloi = traloi.ToString().Replace("A", "").Replace("B", "").Replace("C", "").Replace("D", "").Replace("E", "");
            if (sym != "")
            {
                return (traloi.Replace(sym, "").Length - Math.Max(txt1.Replace(sym, "").Length, txt2.Replace(sym, "").Length));
            }
            return traloi.Replace("*", "").Replace("-", "").Length;
        }

        /// <summary>
        /// Reads ttlo for this subject. The first thieu=false row supplies the accepted sbd range.
        /// The field SkipCode is then overwritten with all thieu=true rows, whose ranges are
        /// excluded.
        /// </summary>
        private void LoadSetting()
        {
            DataTable table = DbConnect.Select("Select * From ttlo Where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            this.SkipCode = table.Select("thieu=false");
            if (this.SkipCode.Length != 0)
            {
                this.CodeMax = Convert.ToInt64(this.SkipCode[0]["sbdmax"]);
                this.CodeMin = Convert.ToInt64(this.SkipCode[0]["sbdmin"]);
            }
            else
            {
                this.CodeMax = long.MaxValue;
                this.CodeMin = 0L;
            }
            this.SkipCode = table.Select("thieu=true");
        }

        /// <summary>
        /// Returns true only for a code that parses as Int64, lies within CodeMin..CodeMax, falls
        /// in no SkipCode range and contains no '*' or '-'. Zero or negative bounds mean no limit
        /// on that side. Example: range 1000..1999 and skip range 1500..1509: "1200" passes, "1505"
        /// fails and "12a" fails on parsing. A bad sbdmin or sbdmax in a skip row also returns
        /// false.
        /// </summary>
        private bool CodeCheck(string code)
        {
            bool inRange = true;
            long min = (this.CodeMin <= 0L) ? 0L : this.CodeMin;
            long max = (this.CodeMax <= 0L) ? long.MaxValue : this.CodeMax;
            long value = 0L;
            try
            {
                value = Convert.ToInt64(code);
                inRange = (value >= min) && (value <= max);
            }
            catch
            {
                return false;
            }
            foreach (DataRow row in this.SkipCode)
            {
                try
                {
                    if ((value >= Convert.ToInt64(row["sbdmin"])) && (value <= Convert.ToInt64(row["sbdmax"])))
                    {
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
            return ((inRange && (code.IndexOf("*") < 0)) && (code.IndexOf("-") < 0));
        }

        /// <summary>
        /// Counts occurrences by restarting one character past each hit, so overlapping matches
        /// count too. Example: "--" in "---" gives 2.
        /// </summary>
        private int CountSubstr(string substr, string text)
        {
            int index = text.IndexOf(substr);
            int count = 0;
            while (index >= 0)
            {
                count++;
                index = text.IndexOf(substr, index + 1);
            }
            return count;
        }

        /// <summary>
        /// Leaves loide untouched when DbTools.SkipSwapCheck is set, so the flag keeps its earlier
        /// value in that mode.
        /// </summary>
        private void UpdateLoiDe(ref DataRow dr)
        {
            if (!DbTools.SkipSwapCheck)
            {
                if (this.dsdethi.IndexOf(dr["made"].ToString()) < 0)
                {
                    dr["loide"] = "X";
                }
                else
                {
                    dr["loide"] = "";
                }
            }
        }

        private void UpdateLoiSbd(ref DataRow dr)
        {
            if (!this.CodeCheck(dr["sbd"].ToString()))
            {
                dr["loisbd"] = "X";
            }
            else
            {
                dr["loisbd"] = DBNull.Value;
            }
        }

        /// <summary>
        /// slblk and sldbl count '-' and '*' in traloi, minus the larger count found in the two
        /// sub-ranges set in DbTools (From1/No1 and From2/No2, with 1-based starts). Example:
        /// traloi "12-4A-B*", From1=1, No1=4 gives "12-4" (one '-'), and From2=5, No2=2 gives "A-"
        /// (one '-'). Since traloi has two, slblk = 2 - 1 = 1. If a Substring throws, the parts
        /// already taken stay and the rest stay empty.
        /// </summary>
        private void UpdateSlLoi(ref DataRow dr)
        {
            string traloi = dr["traloi"].ToString();
            string part1 = "";
            string part2 = "";
            if (DbTools.From1 > 0)
            {
                try
                {
                    part1 = traloi.Substring(DbTools.From1 - 1, DbTools.No1);
                    part2 = traloi.Substring(DbTools.From2 - 1, DbTools.No2);
                }
                catch
                {
                }
            }
            dr["slblk"] = this.CountSubstr("-", traloi) - Math.Max(this.CountSubstr("-", part1), this.CountSubstr("-", part2));
            dr["sldbl"] = this.CountSubstr("*", traloi) - Math.Max(this.CountSubstr("*", part1), this.CountSubstr("*", part2));
        }

        /// <summary>
        /// Recomputes every flag for one row and skips deleted rows, whose fields cannot be read.
        /// The loitrung check counts rows with the same sbd; quotes are doubled so the value stays
        /// a valid filter literal. trangthai becomes "T" for rows added in this form (xoa 1) and
        /// "S" when traloi differs from the value in traloi0. Otherwise it keeps its value.
        /// </summary>
        private void UpdateBaithi(ref DataRow dr)
        {
            if (dr.RowState != DataRowState.Deleted)
            {
                this.UpdateSlLoi(ref dr);
                this.UpdateLoiSbd(ref dr);
                DataTable table = this.dssbd;
                if (this.dssbd == null)
                {
                    table = dr.Table;
                }
                if (table.Select("sbd='" + dr["sbd"].ToString().Replace("'", "''") + "'").Length > 1)
                {
                    dr["loitrung"] = "X";
                }
                else
                {
                    dr["loitrung"] = DBNull.Value;
                }
                this.UpdateLoiDe(ref dr);
                if (dr["xoa"].ToString() == "1")
                {
                    dr["trangthai"] = "T";
                }
                else if (dr["traloi0"].ToString() != dr["traloi"].ToString())
                {
                    dr["trangthai"] = "S";
                }
                // A CheckOption result of 3 marks the row in loibl; other results clear it.
                if (DbTools.CheckOption(dr["traloi"]) == 3)
                {
                    dr["loibl"] = "X";
                }
                else
                {
                    dr["loibl"] = DBNull.Value;
                }
            }
        }

        private void UpdateBaithi(ref DataTable tb)
        {
            // The subject-wide sbd list is loaded once for the whole pass instead of querying per
            // row, then cleared so later single-row calls fall back to the grid table.
            this.dssbd = DbConnect.Select("Select sbd From vBaithi Where mamon=? And xoa <> -1 ", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            int count = tb.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow dr = tb.Rows[i];
                this.UpdateBaithi(ref dr);
            }
            this.dssbd = null;
        }

        /// <summary>
        /// Rechecks only the rows currently marked as duplicates, so that after an edit or delete
        /// the partners of a changed sbd lose their mark when no longer duplicated.
        /// </summary>
        private void UpdateTrung(ref DataTable tb)
        {
            DataRow[] rowArray = tb.Select("loitrung='X'");
            int count = rowArray.Length;
            for (int i = 0; i < count; i++)
            {
                DataRow dr = rowArray[i];
                this.UpdateBaithi(ref dr);
            }
        }

        /// <summary>
        /// Recomputes only loide, used after the list of made codes changes.
        /// </summary>
        private void UpdateDethi(ref DataTable tb)
        {
            int count = tb.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow dr = tb.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.UpdateLoiDe(ref dr);
                }
            }
        }

        /// <summary>
        /// Recomputes only loisbd, used after the sbd ranges change.
        /// </summary>
        private void UpdateSbd(ref DataTable tb)
        {
            int count = tb.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                DataRow dr = tb.Rows[i];
                if (dr.RowState != DataRowState.Deleted)
                {
                    this.UpdateLoiSbd(ref dr);
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts: F5 adds, F2 edits and F6 views the image. With Ctrl, the letters d,
        /// j, r, t and z trigger auto-correct, custom filter, logic filter, delete and undo.
        /// </summary>
        private void TaskList_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F5:
                    this.bnNew_Click(null, null);
                    break;

                case Keys.F2:
                    this.bnEdit_Click(null, null);
                    break;

                case Keys.F6:
                    this.bnViewImage_Click(null, null);
                    break;
            }
            if (e.Control)
            {
                switch (((char)e.KeyValue).ToString().ToLower()[0])
                {
                    case 'd':
                        this.bnDynEdit_Click(null, null);
                        break;

                    case 'j':
                        this.bnCustom_Click(null, null);
                        break;

                    case 'r':
                        this.bnLogicFilter_Click(null, null);
                        break;

                    case 't':
                        this.bnDelete_Click(null, null);
                        break;

                    case 'z':
                        this.bnUndo_Click(null, null);
                        break;
                }
            }
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on header cells (index -1) are ignored.
            if ((e.ColumnIndex > -1) && (e.RowIndex > -1))
            {
                EditorForm form = new EditorForm();
                form.CurRow = this.grid.CurrentRow;
                if (form.ShowDialog(this) == DialogResult.Yes)
                {
                    // On Yes the edited row is recomputed first and the duplicate marks after it,
                    // so the new sbd is in place when other rows are compared.
                    DataTable tb = (DataTable)this.grid.DataSource;
                    DataRow dr = ((DataRowView)this.BindingContext[this.grid.DataSource].Current).Row;
                    this.UpdateBaithi(ref dr);
                    this.UpdateTrung(ref tb);
                    this.SetUndoEnable();
                }
            }
        }

        /// <summary>
        /// Builds the image path from the lot (grid column 2) and file name (grid column 3) under
        /// ExamDir\CurPaper, then opens a new ViewForm with the subject's template from
        /// Subject.filemau. Any failure while building the path shows the missing-file-name
        /// message.
        /// </summary>
        protected void bnViewImage_Click(object sender, EventArgs e)
        {
            if (this.bnViewImage.Enabled)
            {
                DataTable table = (DataTable)this.grid.DataSource;
                if (this.grid.CurrentCell != null)
                {
                    DataTable tbSubject = DbConnect.Select("Select * From Subject Where SubjectNbr=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
                    int rowIndex = this.grid.CurrentCell.RowIndex;
                    try
                    {
                        string path = PublicVars.ExamDir + @"\" + PublicVars.CurPaper;
                        string name = this.grid[3, rowIndex].Value.ToString();
                        try
                        {
                            name = this.grid[2, rowIndex].Value.ToString() + @"\" + name;
                        }
                        catch
                        {
                        }
                        name = name.Replace(@"\\", @"\");
                        int sotrang = 0;
                        try
                        {
                            // sotrang is the number of extra pages; when it cannot be read it
                            // stays 0, meaning one file.
                            sotrang = Convert.ToInt16(((DataRowView)this.grid.Rows[rowIndex].DataBoundItem).Row["sotrang"]);
                        }
                        catch
                        {
                        }
                        string fn;
                        string[] tif = new string[sotrang + 1];
                        if (sotrang > 0)
                        {
                            // For multi-page rows, every file with the same extension in that
                            // folder is listed and sorted, and the row's block is taken by grid
                            // position. Example: rowIndex 2 and sotrang 1 give first = 2 * 2 = 4,
                            // so files 4 and 5 are shown.
                            string[] arrFiles = Directory.GetFiles(new FileInfo(path + @"\" + name).Directory.FullName, "*." + name.Substring(name.LastIndexOf(".") + 1));
                            Array.Sort(arrFiles);
                            int first = rowIndex * (sotrang + 1);
                            fn = arrFiles[first];
                            for (int i = 0; i <= sotrang; i++)
                            {
                                tif[i] = arrFiles[i + first];
                            }
                        }
                        else
                        {
                            fn = path + @"\" + name.Trim();
                            tif[0] = fn;
                        }
                        if (!File.Exists(fn))
                        {
                            MsgBox.Show("Không tìm thấy file: " + fn, PublicVars.msgTitle);
                        }
                        else
                        {
                            string template = PublicVars.CurDir + @"\Data\Templates\" + tbSubject.Rows[0]["filemau"].ToString();
                            try
                            {
                                this.viewForm = new ViewForm();
                                this.viewForm.ListFiles = tif;
                                this.viewForm.ShowInTaskbar = true;
                                this.viewForm.Template = template;
                                this.viewForm.Designer.WholePageEvent(null, null);
                                this.viewForm.Show();
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                        MsgBox.Show("Không có tên file trong dữ liệu bài thi.", PublicVars.msgTitle);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles on the button caption. Applying reads cblank, cdouble and clogic from Subject,
        /// each defaulting to 0 or false if unreadable, and builds an expression that starts from
        /// "False" so later terms can be ORed on. Example: clogic true, swap check on and cblank 3
        /// give "loisbd='X' or loitrung='X' or loibl='X'  or loide='X' Or slblk&gt;=3". With clogic
        /// false and cblank 2 the result is "False Or slblk&gt;=2".
        /// </summary>
        private void bnLogicFilter_Click(object sender, EventArgs e)
        {
            if (this.bnLogicFilter.Text == "Lọc")
            {
                DataTable table = DbConnect.Select("Select * From Subject Where SubjectID=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaperID) });
                int cblank = 0;
                int cdouble = 0;
                bool clogic = false;
                try
                {
                    cblank = Convert.ToInt32(table.Rows[0]["cblank"]);
                }
                catch
                {
                }
                try
                {
                    cdouble = Convert.ToInt32(table.Rows[0]["cdouble"]);
                }
                catch
                {
                }
                try
                {
                    clogic = table.Rows[0]["clogic"].ToString() == "True";
                }
                catch
                {
                }
                this.filter = "False";
                if (clogic)
                {
                    this.filter = "loisbd='X' or loitrung='X' or loibl='X' ";
                    if (!DbTools.SkipSwapCheck)
                    {
                        this.filter = this.filter + " or loide='X'";
                    }
                    if (cblank > 0)
                    {
                        this.filter = this.filter + " Or slblk>=" + cblank.ToString();
                    }
                    if (cdouble > 0)
                    {
                        this.filter = this.filter + " Or sldbl>=" + cdouble.ToString();
                    }
                }
                else if (cblank > 0)
                {
                    this.filter = this.filter + " Or slblk>=" + cblank.ToString();
                }
                if (!clogic && cdouble > 0)
                {
                    this.filter = this.filter + " Or sldbl>=" + cdouble.ToString();
                }
                // With nothing to filter and no lot combo the grid is simply unfiltered and the
                // caption stays; otherwise the combo handler applies the expression together with
                // any chosen lot.
                if ((this.filter == "False") && !this.cboLo.Visible)
                {
                    this.grid.UnFilter();
                }
                else
                {
                    this.bnLogicFilter.Text = "Bỏ lọc";
                    this.cboLo_SelectedIndexChanged(null, null);
                }
            }
            else
            {
                this.bnLogicFilter.Text = "Lọc";
                this.filter = "";
                this.grid.UnFilter();
            }
        }

        private void bnCustom_Click(object sender, EventArgs e)
        {
            CustomFilter c = new CustomFilter();
            if (base.ShowForm(c) == DialogResult.Yes)
            {
            }
        }

        private void bnEdit_Click(object sender, EventArgs e)
        {
            if (this.bnEdit.Enabled)
            {
                this.grid_CellDoubleClick(null, new DataGridViewCellEventArgs(this.grid.CurrentCell.ColumnIndex, this.grid.CurrentCell.RowIndex));
                this.grid.Refresh();
            }
        }

        /// <summary>
        /// The new row gets xoa 1 before it is added, so UpdateBaithi marks it "T" and bnUndo_Click
        /// can delete it. The current cell moves to the last grid row so EditorForm receives it.
        /// Cancelling the dialog removes the row again.
        /// </summary>
        private void bnNew_Click(object sender, EventArgs e)
        {
            DataTable dataSource = (DataTable)this.grid.DataSource;
            DataRow row = dataSource.NewRow();
            row["xoa"] = 1;
            dataSource.Rows.Add(row);
            this.grid.CurrentCell = this.grid[0, this.grid.RowCount - 1];
            EditorForm form = new EditorForm();
            form.IsNew = true;
            form.CurRow = this.grid.CurrentRow;
            if (form.ShowDialog(this) == DialogResult.Yes)
            {
                this.UpdateBaithi(ref row);
                this.SetUndoEnable();
            }
            else
            {
                dataSource.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Returns the one dethi code of the same length that equals de once character i is dropped
        /// from both for some position i, that is, one differing in at most that single position.
        /// Example: de "132" against "137" and "482" matches "137" only at i=2, so "137" is
        /// returned. Any second match, including the same code matching at another position, makes
        /// the result null.
        /// </summary>
        private string AutoCorrectSwaps(string de, DataTable dsde)
        {
            string code = null;
            string found = null;
            string second = null;
            foreach (DataRow row in dsde.Rows)
            {
                code = row["made"].ToString();
                if (code.Length != de.Length)
                {
                    continue;
                }
                int length = code.Length;
                for (int i = 0; i < length; i++)
                {
                    string deLess = de.Substring(0, i) + de.Substring(i + 1);
                    string codeLess = code.Substring(0, i) + code.Substring(i + 1);
                    if (deLess == codeLess)
                    {
                        if (found == null)
                        {
                            found = code;
                        }
                        else
                        {
                            second = code;
                        }
                    }
                }
            }
            if (second == null)
            {
                return found;
            }
            return null;
        }

        /// <summary>
        /// Codes of two characters or fewer are left alone. A match is written to made1 in baithi
        /// by mautin and copied into the row's made.
        /// </summary>
        private bool AutoCorrectSwaps(DataRow dr, DataTable dsde)
        {
            string de = dr["made"].ToString();
            if (de.Length > 2)
            {
                de = this.AutoCorrectSwaps(de, dsde);
                if (de != null)
                {
                    DbConnect.ExecSql("Update baithi Set made1=? Where mamon=? And mautin=?", new OleDbParameter[] { new OleDbParameter("?", de), new OleDbParameter("?", PublicVars.CurPaper), new OleDbParameter("?", dr["mautin"]) });
                    dr["made"] = de;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Tries a correction for each row currently marked in loide, using this subject's dethi
        /// table, and returns how many rows were changed.
        /// </summary>
        private int AutoCorrectSwaps()
        {
            DataTable src = (DataTable)this.grid.DataSource;
            DataRow[] rowArray = src.Select("loide='X'");
            DataTable dsde = DbConnect.Select("Select * From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            int count = 0;
            foreach (DataRow row in rowArray)
            {
                if (this.AutoCorrectSwaps(row, dsde))
                {
                    count++;
                }
            }
            return count;
        }

        private void bnDynEdit_Click(object sender, EventArgs e)
        {
            int count = this.AutoCorrectSwaps();
            MsgBox.Show("Đã sửa tự động được (" + count.ToString() + ") mã đề.");
        }

        /// <summary>
        /// The prompt includes the count only when the selection is not exactly one row. After
        /// deletion the duplicate marks are rechecked, because removing a row can end a duplicate.
        /// </summary>
        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (this.grid.CurrentCell != null)
            {
                string str = (this.grid.SelectedRows.Count != 1) ? (this.grid.SelectedRows.Count.ToString() + " ") : "";
                if (MsgBox.Show("Hủy " + str + " bài thi này?", MsgBoxButton.YesNo) == DialogResult.Yes)
                {
                    this.grid.DeleteSelected();
                    DataTable tb = (DataTable)this.grid.DataSource;
                    this.UpdateTrung(ref tb);
                    this.SetUndoEnable();
                }
            }
        }

        /// <summary>
        /// Deletes rows added in this form (xoa 1) and then clears sbd1, made1 and traloi1 and sets
        /// xoa to 0 on every row of the subject, which also brings back soft-deleted rows (xoa -1).
        /// The grid is then reloaded from the database.
        /// </summary>
        private void bnUndo_Click(object sender, EventArgs e)
        {
            if (MsgBox.Show("Hủy dữ liệu đã sửa?", MsgBoxButton.YesNo) == DialogResult.Yes)
            {
                DbConnect.ExecSql("Delete From baithi Where xoa=1 And mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
                DbConnect.ExecSql("Update baithi set sbd1='', made1='',traloi1='', xoa=0 Where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
                this.LoadData();
                this.EnableWithSwap();
            }
        }

        private void TaskList_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.viewForm.Close();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void bnSwapList_Click(object sender, EventArgs e)
        {
            MSwapList f = new MSwapList();
            f.ShowDialog(this);
        }

        private void bnReport_Click(object sender, EventArgs e)
        {
            ResultPrinter.PrintReport(PublicVars.CurPaper);
        }

        /// <summary>
        /// Opens the subject menu near the info button, offset by the form and split positions.
        /// </summary>
        private void bnSubInfo_Click(object sender, EventArgs e)
        {
            this.popupSubject.Show((base.Left + this.bnSubInfo.Left) + this.split2.Left, ((base.Top + this.bnSubInfo.Top) + this.popupSubject.Height) + (this.bnSubInfo.Height / 2));
        }

        /// <summary>
        /// When swap checking is skipped the made column, its error column and the swap menu are
        /// hidden or disabled.
        /// </summary>
        private void EnableWithSwap()
        {
            this.mnuSwapEdit.Enabled = !DbTools.SkipSwapCheck;
            this.made.Visible = !DbTools.SkipSwapCheck;
            this.Emade.Visible = !DbTools.SkipSwapCheck;
        }

        private void mnuSubEdit_Click(object sender, EventArgs e)
        {
            // Subject options can change the ranges and swap settings, so options are reloaded and
            // every flag recomputed on Yes.
            ExamSubOptions c = new ExamSubOptions();
            if (base.ShowForm(c) == DialogResult.Yes)
            {
                DbTools.LoadOption();
                DataTable tb = (DataTable)this.grid.DataSource;
                this.UpdateBaithi(ref tb);
                this.EnableWithSwap();
            }
        }

        /// <summary>
        /// Reads every made code of this subject as a string, for UpdateLoiDe's lookups.
        /// </summary>
        private ArrayList LoadDethi()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            DataTable table = DbConnect.Select("Select made From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            foreach (DataRow row in table.Rows)
            {
                list.Add(row[0].ToString());
            }
            return list;
        }

        private void mnuSwapEdit_Click(object sender, EventArgs e)
        {
            MSwapList f = new MSwapList();
            if (base.ShowForm(f) == DialogResult.Yes)
            {
                DataTable tb = (DataTable)this.grid.DataSource;
                this.dsdethi = this.LoadDethi();
                this.UpdateDethi(ref tb);
            }
        }

        /// <summary>
        /// Settings are reloaded and loisbd recomputed whatever the dialog returns.
        /// </summary>
        private void mnuCodeEdit_Click(object sender, EventArgs e)
        {
            CodeDefine c = new CodeDefine();
            base.ShowForm(c);
            this.LoadSetting();
            DataTable tb = (DataTable)this.grid.DataSource;
            this.UpdateSbd(ref tb);
        }

        /// <summary>
        /// Edit and image view need exactly one selected row, while delete needs at least one.
        /// Filtering, the custom filter and the report need the bound table to have rows.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            this.bnEdit.Enabled = this.grid.SelectedRows.Count == 1;
            this.mnuEdit.Enabled = this.bnEdit.Enabled;
            this.bnDelete.Enabled = this.grid.SelectedRows.Count > 0;
            this.mnuDelete.Enabled = this.bnDelete.Enabled;
            this.bnViewImage.Enabled = this.bnEdit.Enabled;
            this.mnuViewImage.Enabled = this.bnViewImage.Enabled;
            this.bnLogicFilter.Enabled = ((DataTable)this.grid.DataSource).Rows.Count > 0;
            this.bnCustom.Enabled = this.bnLogicFilter.Enabled;
            this.bnReport.Enabled = this.bnLogicFilter.Enabled;
        }

        private void bnImportParam_Click(object sender, EventArgs e)
        {
            ImportTaskOption c = new ImportTaskOption();
            base.ShowForm(c);
        }

        /// <summary>
        /// Index 0 or less is the "all" entry (or no selection), so only the logic filter applies.
        /// Otherwise the lot condition is ANDed after it, with quotes doubled. Example: filter
        /// "loisbd='X'" and lot L2 give "(loisbd='X') And locham='L2'".
        /// </summary>
        private void cboLo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.grid.DataSource != null)
            {
                string item = (this.filter == "") ? "" : ("(" + this.filter + ") And ");
                if (this.cboLo.SelectedIndex <= 0)
                {
                    if (this.filter == "")
                    {
                        this.grid.UnFilter();
                    }
                    else
                    {
                        this.grid.Filter(this.filter);
                    }
                }
                else
                {
                    this.grid.Filter(item + "locham='" + this.cboLo.SelectedValue.ToString().Replace("'", "''") + "'");
                }
            }
        }

        /// <summary>
        /// Returns ten Subject values in order: pfsbd, pnsbd, pfmade, pnmade, pftraloi, pntraloi,
        /// pfimage, pnimage, pblank, pdouble. The (int) casts need integer column values; any
        /// failure, or a non-positive value at index 0, 1, 4 or 5, returns an empty list that
        /// ImportTask treats as no import.
        /// </summary>
        private ArrayList GetImportParam()
        {
            DataTable table = DbConnect.Select("Select * From Subject Where SubjectId=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaperID) });
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            try
            {
                list.Add(table.Rows[0]["pfsbd"]);
                list.Add(table.Rows[0]["pnsbd"]);
                list.Add(table.Rows[0]["pfmade"]);
                list.Add(table.Rows[0]["pnmade"]);
                list.Add(table.Rows[0]["pftraloi"]);
                list.Add(table.Rows[0]["pntraloi"]);
                list.Add(table.Rows[0]["pfimage"]);
                list.Add(table.Rows[0]["pnimage"]);
                list.Add(table.Rows[0]["pblank"]);
                list.Add(table.Rows[0]["pdouble"]);
                if ((!((((int)list[0]) > 0) && (((int)list[1]) > 0)) || ((((int)list[4]) <= 0) || (((int)list[5]) <= 0))))
                {
                    return new ArrayList();
                }
            }
            catch
            {
                return new ArrayList();
            }
            return list;
        }

        /// <summary>
        /// Imports one fixed-width text file as one lot. The lot name is the file name without its
        /// extension, after the first underscore. Example: "TOAN_L2.txt" gives "L2", and a name
        /// with no underscore past position 0 gives "". Existing rows of that lot are deleted
        /// first, so re-importing replaces the lot.
        /// </summary>
        private bool ImportTask(string file)
        {
            ArrayList values = this.GetImportParam();
            if ((values == null) || (values.Count == 0))
            {
                return false;
            }
            FileInfo info = new FileInfo(file);
            StreamReader reader = info.OpenText();
            string txt1 = "";
            string txt2 = "";
            string made = "";
            string image = "";
            string locham = "";
            string line = "";
            locham = info.Name;
            locham = locham.Substring(0, locham.LastIndexOf("."));
            if (locham.IndexOf("_") > 0)
            {
                try
                {
                    locham = locham.Substring(locham.IndexOf("_") + 1);
                }
                catch
                {
                    locham = "";
                }
            }
            else
            {
                locham = "";
            }
            DbConnect.ExecSql("Delete * From Baithi Where locham=? And mamon=?", new OleDbParameter[] { new OleDbParameter("?", locham), new OleDbParameter("?", PublicVars.CurPaper) });
            // New mautin values continue after the current maximum. Example: maximum 150 and three
            // lines give 151, 152 and 153; with no rows the maximum reads as 0.
            DataTable table = DbConnect.Select("Select max(mautin) from baithi where mamon=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper) });
            int num = 0;
            try
            {
                num = Convert.ToInt32(table.Rows[0][0]);
            }
            catch
            {
            }
            int num2 = 1;
            while (!reader.EndOfStream)
            {
                line = reader.ReadLine();
                try
                {
                    // Each field uses a 1-based start and a length from the parameter list, and a
                    // line too short for a field leaves that field empty. Index pairs 0/1, 2/3,
                    // 4/5 and 6/7 go to sbdc, made, traloi and tenfile.
                    txt1 = line.Substring(((int)values[0]) - 1, (int)values[1]);
                }
                catch
                {
                    txt1 = "";
                }
                if (((int)values[2]) > 0)
                {
                    try
                    {
                        txt2 = line.Substring(((int)values[2]) - 1, (int)values[3]);
                    }
                    catch
                    {
                        txt2 = "";
                    }
                }
                else
                {
                    txt2 = "";
                }
                try
                {
                    made = line.Substring(((int)values[4]) - 1, (int)values[5]);
                }
                catch
                {
                    made = "";
                }
                if (((int)values[6]) > 0)
                {
                    try
                    {
                        image = line.Substring(((int)values[6]) - 1, (int)values[7]);
                    }
                    catch
                    {
                        image = "";
                    }
                }
                else
                {
                    image = "";
                }
                // PubVars.DemoCount is shared with TaskList_Load, which resets it. Past 20
                // inserts, reading stops unless PubVars.IsValid or PubVars.UseSD is set.
                int num3 = PubVars.DemoCount++;
                if ((num3 < 20) || PubVars.IsValid || PubVars.UseSD)
                {
                    DbConnect.ExecSql("Insert Into baithi(mamon,mautin,sbdc,made,traloi,locham,tenfile) Values(?,?,?,?,?,?,?)", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper), new OleDbParameter("?", num + (num2++)), new OleDbParameter("?", txt1), new OleDbParameter("?", txt2), new OleDbParameter("?", made), new OleDbParameter("?", locham), new OleDbParameter("?", image.Trim()) });
                }
                else
                {
                    break;
                }
            }
            reader.Close();
            return true;
        }

        /// <summary>
        /// Imports every CurPaper_*.txt file in ExamDir. The count stays zero both when no file
        /// matches and when GetImportParam yields no parameters, and either case shows the
        /// not-found message.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            string examDir = PublicVars.ExamDir;
            string[] files = Directory.GetFiles(examDir, PublicVars.CurPaper + "_*.txt");
            int count = 0;
            Program.StartWait(this);
            foreach (string file in files)
            {
                if (this.ImportTask(file))
                {
                    count++;
                }
            }
            if (count > 0)
            {
                this.LoadData();
                Program.StopWait();
                MsgBox.Show(string.Format("Đã import được {0} lô chấm.", count), PublicVars.msgTitle);
            }
            else
            {
                Program.StopWait();
                MsgBox.Show("Không tìm thấy file text dạng " + PublicVars.CurPaper + "_*.txt trong thư mục\n" + examDir, PublicVars.msgTitle);
            }
        }

        private void grid_Paint(object sender, PaintEventArgs e)
        {
            // The label is refreshed on every paint, so it follows the visible row count under
            // filters.
            this.lblSumTask.Text = this.grid.RowCount.ToString();
        }

        /// <summary>
        /// Deleting a grid row marks it with xoa -1 in baithi, keyed by the value of cell 0, which
        /// is the mautin column.
        /// </summary>
        private void grid_OnPmtGridDeleteRow(DataGridViewRowEventArgs e)
        {
            object str = e.Row.Cells[0].Value;
            DbConnect.ExecSql("Update baithi Set xoa=-1 Where mamon=? And mautin=?", new OleDbParameter[] { new OleDbParameter("?", PublicVars.CurPaper), new OleDbParameter("?", str) });
        }

        /// <summary>
        /// The grid's own delete is cancelled and sent through bnDelete_Click, so the confirmation
        /// prompt and the follow-up steps run.
        /// </summary>
        private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            this.bnDelete_Click(null, null);
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column order set here matters to other handlers: cell 0 is mautin
        /// for soft deletes, and columns 2 and 3 are locham and tenfile for building image paths.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskList));
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            DataGridViewCellStyle style9 = new DataGridViewCellStyle();
            DataGridViewCellStyle style10 = new DataGridViewCellStyle();
            DataGridViewCellStyle style11 = new DataGridViewCellStyle();
            DataGridViewCellStyle style12 = new DataGridViewCellStyle();
            DataGridViewCellStyle style13 = new DataGridViewCellStyle();
            DataGridViewCellStyle style14 = new DataGridViewCellStyle();
            this.split1 = new SplitContainer();
            this.split2 = new SplitContainer();
            this.bnSubInfo = new PmtMenuButton();
            this.popupSubject = new ContextMenuStrip(this.components);
            this.mnuSubEdit = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuSwapEdit = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.mnuCodeEdit = new ToolStripMenuItem();
            this.lblSubject = new Label();
            this.lblExam = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.grid = new PmtDataGridView(this.components);
            this.mautin = new DataGridViewTextBoxColumn();
            this.TT = new DataGridViewTextBoxColumn();
            this.cLocham = new DataGridViewTextBoxColumn();
            this.tenfile = new DataGridViewTextBoxColumn();
            this.slblk = new DataGridViewTextBoxColumn();
            this.sldbl = new DataGridViewTextBoxColumn();
            this.ESBD = new DataGridViewTextBoxColumn();
            this.Emade = new DataGridViewTextBoxColumn();
            this.Ebai = new DataGridViewTextBoxColumn();
            this.Etrung = new DataGridViewTextBoxColumn();
            this.SBD = new DataGridViewTextBoxColumn();
            this.made = new DataGridViewTextBoxColumn();
            this.traloi = new DataGridViewTextBoxColumn();
            this.popupMain = new ContextMenuStrip(this.components);
            this.mnuAdd = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.mnuDelete = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.mnuEdit = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuViewImage = new ToolStripMenuItem();
            this.pmtLabel1 = new PmtLabel();
            this.bnReport = new PmtMenuButton();
            this.bnUndo = new PmtMenuButton();
            this.bnViewImage = new PmtMenuButton();
            this.bnCustom = new PmtMenuButton();
            this.cboLo = new PmtComboBox();
            this.lblLo = new PmtLabel();
            this.bnExit = new PmtMenuButton();
            this.bnLogicFilter = new PmtMenuButton();
            this.bnImport = new PmtMenuButton();
            this.bnImportParam = new PmtMenuButton();
            this.bnDelete = new PmtMenuButton();
            this.bnEdit = new PmtMenuButton();
            this.bnNew = new PmtMenuButton();
            this.lblSumTask = new PmtLabel();
            this.panelHeader.SuspendLayout();
            ((ISupportInitialize)this.statusBarPanel1).BeginInit();
            ((ISupportInitialize)this.statusBarPanel2).BeginInit();
            this.lblTitle.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.popupSubject.SuspendLayout();
            ((ISupportInitialize)this.grid).BeginInit();
            this.popupMain.SuspendLayout();
            base.SuspendLayout();
            this.LineLabel.Location = new Point(-1, 0x23e);
            this.LineLabel.Visible = false;
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(0x31a, 20);
            this.shadow.Text = "Xử Lý Bài Thi";
            this.images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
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
            this.images.Images.SetKeyName(0x10, "");
            this.images.Images.SetKeyName(0x11, "");
            this.images.Images.SetKeyName(0x12, "");
            this.images.Images.SetKeyName(0x13, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(0x15, "");
            this.images.Images.SetKeyName(0x16, "");
            this.images.Images.SetKeyName(0x17, "");
            this.images.Images.SetKeyName(0x18, "");
            this.images.Images.SetKeyName(0x19, "");
            this.images.Images.SetKeyName(0x1a, "");
            this.images.Images.SetKeyName(0x1b, "");
            this.images.Images.SetKeyName(0x1c, "");
            this.images.Images.SetKeyName(0x1d, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(0x1f, "");
            this.images.Images.SetKeyName(0x20, "");
            this.images.Images.SetKeyName(0x21, "check.bmp");
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new Point(0x157, 0x23e);
            this.bnOK1.Visible = false;
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new Point(0x196, 0x241);
            this.bnExit1.Visible = false;
            this.panelHeader.Size = new Size(0x31a, 20);
            this.stInfo.Location = new Point(0, 0x238);
            this.stInfo.Size = new Size(0x31a, 0);
            this.lblTitle.Size = new Size(0x31a, 20);
            this.lblTitle.Text = "Xử Lý Bài Thi";
            this.split1.Dock = DockStyle.Fill;
            this.split1.FixedPanel = FixedPanel.Panel1;
            this.split1.IsSplitterFixed = true;
            this.split1.Location = new Point(0, 0);
            this.split1.Name = "split1";
            this.split1.Orientation = Orientation.Horizontal;
            this.split1.Panel2.Controls.Add(this.split2);
            this.split1.Panel2.Padding = new Padding(10, 5, 10, 10);
            this.split1.Size = new Size(0x31a, 0x238);
            this.split1.SplitterDistance = 0x1a;
            this.split1.TabIndex = 70;
            this.split2.Dock = DockStyle.Fill;
            this.split2.FixedPanel = FixedPanel.Panel2;
            this.split2.Location = new Point(10, 5);
            this.split2.Name = "split2";
            this.split2.Orientation = Orientation.Horizontal;
            this.split2.Panel1.Controls.Add(this.bnSubInfo);
            this.split2.Panel1.Controls.Add(this.lblSubject);
            this.split2.Panel1.Controls.Add(this.lblExam);
            this.split2.Panel1.Controls.Add(this.label2);
            this.split2.Panel1.Controls.Add(this.label1);
            this.split2.Panel1.Controls.Add(this.grid);
            this.split2.Panel1.Padding = new Padding(8, 40, 0, 0);
            this.split2.Panel2.Controls.Add(this.pmtLabel1);
            this.split2.Panel2.Controls.Add(this.bnReport);
            this.split2.Panel2.Controls.Add(this.bnUndo);
            this.split2.Panel2.Controls.Add(this.bnViewImage);
            this.split2.Panel2.Controls.Add(this.bnCustom);
            this.split2.Panel2.Controls.Add(this.cboLo);
            this.split2.Panel2.Controls.Add(this.lblLo);
            this.split2.Panel2.Controls.Add(this.bnExit);
            this.split2.Panel2.Controls.Add(this.bnLogicFilter);
            this.split2.Panel2.Controls.Add(this.bnImport);
            this.split2.Panel2.Controls.Add(this.bnImportParam);
            this.split2.Panel2.Controls.Add(this.bnDelete);
            this.split2.Panel2.Controls.Add(this.bnEdit);
            this.split2.Panel2.Controls.Add(this.bnNew);
            this.split2.Panel2.Controls.Add(this.lblSumTask);
            this.split2.Size = new Size(0x306, 0x20b);
            this.split2.SplitterDistance = 0x1a3;
            this.split2.TabIndex = 0;
            this.bnSubInfo.Arrow = PmtMenuButton.e_arrow.Bottom;
            this.bnSubInfo.BackColor = Color.Transparent;
            this.bnSubInfo.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnSubInfo.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnSubInfo.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnSubInfo.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnSubInfo.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnSubInfo.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnSubInfo.ContextMenuStrip = this.popupSubject;
            this.bnSubInfo.FadingSpeed = 0x23;
            this.bnSubInfo.FlatAppearance.BorderSize = 0;
            this.bnSubInfo.FlatStyle = FlatStyle.Flat;
            this.bnSubInfo.ForeColor = Color.Navy;
            this.bnSubInfo.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnSubInfo.Image = SelvaRa.Properties.Resources.gtk_paste;
            this.bnSubInfo.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnSubInfo.ImageOffset = 0;
            this.bnSubInfo.IsPressed = false;
            this.bnSubInfo.KeepPress = false;
            this.bnSubInfo.Location = new Point(620, 4);
            this.bnSubInfo.MaxImageSize = new Point(0, 0);
            this.bnSubInfo.MenuPos = new Point(0, 0);
            this.bnSubInfo.Name = "bnSubInfo";
            this.bnSubInfo.Radius = 4;
            this.bnSubInfo.ShowBase = PmtMenuButton.e_showbase.Style1;
            this.bnSubInfo.Size = new Size(0x83, 0x1a);
            this.bnSubInfo.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnSubInfo.SplitDistance = 0x10;
            this.bnSubInfo.TabIndex = 9;
            this.bnSubInfo.Text = "Thông tin môn thi";
            this.bnSubInfo.Title = "";
            this.bnSubInfo.UseVisualStyleBackColor = true;
            this.bnSubInfo.Click += new EventHandler(this.bnSubInfo_Click);
            this.popupSubject.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.popupSubject.Items.AddRange(new ToolStripItem[] { this.mnuSubEdit, this.toolStripSeparator1, this.mnuSwapEdit, this.toolStripSeparator4, this.mnuCodeEdit });
            this.popupSubject.Name = "popupSubject";
            this.popupSubject.Size = new Size(0x99, 0x68);
            this.mnuSubEdit.Image = SelvaRa.Properties.Resources.mon_thi;
            this.mnuSubEdit.Name = "mnuSubEdit";
            this.mnuSubEdit.Size = new Size(0x98, 0x16);
            this.mnuSubEdit.Text = "Môn thi";
            this.mnuSubEdit.Click += new EventHandler(this.mnuSubEdit_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0x95, 6);
            this.mnuSwapEdit.Image = SelvaRa.Properties.Resources.ma_de;
            this.mnuSwapEdit.Name = "mnuSwapEdit";
            this.mnuSwapEdit.Size = new Size(0x98, 0x16);
            this.mnuSwapEdit.Text = "Mã đề thi";
            this.mnuSwapEdit.Click += new EventHandler(this.mnuSwapEdit_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(0x95, 6);
            this.mnuCodeEdit.Image = SelvaRa.Properties.Resources.SBD;
            this.mnuCodeEdit.Name = "mnuCodeEdit";
            this.mnuCodeEdit.Size = new Size(0x98, 0x16);
            this.mnuCodeEdit.Text = "Số báo danh";
            this.mnuCodeEdit.Click += new EventHandler(this.mnuCodeEdit_Click);
            this.lblSubject.BackColor = Color.White;
            this.lblSubject.BorderStyle = BorderStyle.FixedSingle;
            this.lblSubject.Location = new Point(0x13c, 7);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new Size(0x12a, 0x15);
            this.lblSubject.TabIndex = 4;
            this.lblSubject.TextAlign = ContentAlignment.MiddleLeft;
            this.lblExam.BackColor = Color.White;
            this.lblExam.BorderStyle = BorderStyle.FixedSingle;
            this.lblExam.Location = new Point(0x2c, 7);
            this.lblExam.Name = "lblExam";
            this.lblExam.Size = new Size(0xd7, 0x15);
            this.lblExam.TabIndex = 3;
            this.lblExam.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x10c, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2a, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Môn thi";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x21, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kỳ thi";
            this.grid.AllowUserToAddRows = false;
            style.BackColor = Color.WhiteSmoke;
            this.grid.AlternatingRowsDefaultCellStyle = style;
            this.grid.BackgroundColor = SystemColors.ButtonHighlight;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = SystemColors.Control;
            style2.Font = new Font("Microsoft Sans Serif", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = Color.Navy;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = style2;
            this.grid.ColumnHeadersHeight = 30;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new DataGridViewColumn[] { this.mautin, this.TT, this.cLocham, this.tenfile, this.slblk, this.sldbl, this.ESBD, this.Emade, this.Ebai, this.Etrung, this.SBD, this.made, this.traloi });
            this.grid.ContextMenuStrip = this.popupMain;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("Courier New", 9f);
            style3.ForeColor = Color.Navy;
            style3.SelectionBackColor = SystemColors.Highlight;
            style3.SelectionForeColor = SystemColors.HighlightText;
            style3.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = style3;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(8, 40);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = SystemColors.Control;
            style4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.grid.RowHeadersDefaultCellStyle = style4;
            this.grid.RowHeadersWidth = 10;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(0x2fe, 0x17b);
            this.grid.TabIndex = 0;
            this.grid.OnPmtGridDeleteRow += new PmtDataGridView.DeleteRowHandler(this.grid_OnPmtGridDeleteRow);
            this.grid.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.SelectionChanged += new EventHandler(this.grid_SelectionChanged);
            this.grid.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.grid_UserDeletingRow);
            this.grid.Paint += new PaintEventHandler(this.grid_Paint);
            this.grid.KeyDown += new KeyEventHandler(this.TaskList_KeyDown);
            this.mautin.DataPropertyName = "mautin";
            style5.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.mautin.DefaultCellStyle = style5;
            this.mautin.HeaderText = "STT";
            this.mautin.Name = "mautin";
            this.mautin.ReadOnly = true;
            this.mautin.ToolTipText = "Số mẫu tin";
            this.mautin.Width = 40;
            this.TT.DataPropertyName = "trangthai";
            style6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.TT.DefaultCellStyle = style6;
            this.TT.HeaderText = "Sửa";
            this.TT.Name = "TT";
            this.TT.ReadOnly = true;
            this.TT.Width = 40;
            this.cLocham.DataPropertyName = "locham";
            this.cLocham.HeaderText = "Lô";
            this.cLocham.MinimumWidth = 2;
            this.cLocham.Name = "cLocham";
            this.cLocham.ReadOnly = true;
            this.cLocham.Width = 50;
            this.tenfile.DataPropertyName = "tenfile";
            this.tenfile.HeaderText = "Tên File";
            this.tenfile.Name = "tenfile";
            this.tenfile.ReadOnly = true;
            this.tenfile.Width = 90;
            this.slblk.DataPropertyName = "slblk";
            style7.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.slblk.DefaultCellStyle = style7;
            this.slblk.HeaderText = "Blk";
            this.slblk.Name = "slblk";
            this.slblk.ReadOnly = true;
            this.slblk.ToolTipText = "Số câu không trả lời";
            this.slblk.Width = 30;
            this.sldbl.DataPropertyName = "sldbl";
            style8.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.sldbl.DefaultCellStyle = style8;
            this.sldbl.HeaderText = "Dbl";
            this.sldbl.Name = "sldbl";
            this.sldbl.ReadOnly = true;
            this.sldbl.ToolTipText = "Số câu có nhiều chọn lựa";
            this.sldbl.Width = 30;
            this.ESBD.DataPropertyName = "loisbd";
            style9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.ESBD.DefaultCellStyle = style9;
            this.ESBD.HeaderText = "Lỗi SBD";
            this.ESBD.Name = "ESBD";
            this.ESBD.ReadOnly = true;
            this.ESBD.Resizable = DataGridViewTriState.True;
            this.ESBD.Width = 60;
            this.Emade.DataPropertyName = "loide";
            style10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Emade.DefaultCellStyle = style10;
            this.Emade.HeaderText = "Lỗi đề";
            this.Emade.Name = "Emade";
            this.Emade.ReadOnly = true;
            this.Emade.Resizable = DataGridViewTriState.True;
            this.Emade.Width = 0x2d;
            this.Ebai.DataPropertyName = "loibl";
            style11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Ebai.DefaultCellStyle = style11;
            this.Ebai.HeaderText = "Lỗi CL";
            this.Ebai.Name = "Ebai";
            this.Ebai.ReadOnly = true;
            this.Ebai.Resizable = DataGridViewTriState.True;
            this.Ebai.Width = 0x2d;
            this.Etrung.DataPropertyName = "loitrung";
            style12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Etrung.DefaultCellStyle = style12;
            this.Etrung.HeaderText = "Lỗi trùng";
            this.Etrung.Name = "Etrung";
            this.Etrung.ReadOnly = true;
            this.Etrung.Resizable = DataGridViewTriState.True;
            this.Etrung.Width = 0x37;
            this.SBD.DataPropertyName = "sbd";
            style13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.SBD.DefaultCellStyle = style13;
            this.SBD.HeaderText = "SBD";
            this.SBD.Name = "SBD";
            this.SBD.ReadOnly = true;
            this.SBD.ToolTipText = "Số báo danh";
            this.SBD.Width = 60;
            this.made.DataPropertyName = "made";
            style14.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.made.DefaultCellStyle = style14;
            this.made.HeaderText = "Mã đề";
            this.made.Name = "made";
            this.made.ReadOnly = true;
            this.made.Width = 50;
            this.traloi.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.traloi.DataPropertyName = "traloi";
            this.traloi.HeaderText = "Trả lời";
            this.traloi.Name = "traloi";
            this.traloi.ReadOnly = true;
            this.popupMain.Font = new Font("Tahoma", 8f);
            this.popupMain.Items.AddRange(new ToolStripItem[] { this.mnuAdd, this.toolStripSeparator2, this.mnuDelete, this.toolStripSeparator3, this.mnuEdit, this.toolStripMenuItem1, this.mnuViewImage });
            this.popupMain.Name = "contextMenu";
            this.popupMain.Size = new Size(0x74, 110);
            this.mnuAdd.Image = SelvaRa.Properties.Resources.add;
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new Size(0x73, 0x16);
            this.mnuAdd.Text = "Thêm";
            this.mnuAdd.Click += new EventHandler(this.bnNew_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0x70, 6);
            this.mnuDelete.Image = SelvaRa.Properties.Resources.DELETE;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Size = new Size(0x73, 0x16);
            this.mnuDelete.Text = "Hủy";
            this.mnuDelete.Click += new EventHandler(this.bnDelete_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(0x70, 6);
            this.mnuEdit.Image = SelvaRa.Properties.Resources.kedit;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new Size(0x73, 0x16);
            this.mnuEdit.Text = "Sửa";
            this.mnuEdit.Click += new EventHandler(this.bnEdit_Click);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(0x70, 6);
            this.mnuViewImage.Image = SelvaRa.Properties.Resources.Xem_hinh;
            this.mnuViewImage.Name = "mnuViewImage";
            this.mnuViewImage.Size = new Size(0x73, 0x16);
            this.mnuViewImage.Text = "Xem ảnh";
            this.mnuViewImage.Click += new EventHandler(this.bnViewImage_Click);
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pmtLabel1.FontShadow = Color.Transparent;
            this.pmtLabel1.ForeColor = Color.Navy;
            this.pmtLabel1.Location = new Point(5, 9);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new Size(0x4d, 13);
            this.pmtLabel1.TabIndex = 0x7a;
            this.pmtLabel1.Text = "Tổng số bài thi";
            this.bnReport.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnReport.BackColor = Color.Transparent;
            this.bnReport.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnReport.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnReport.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnReport.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnReport.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnReport.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnReport.FadingSpeed = 0x23;
            this.bnReport.FlatAppearance.BorderSize = 0;
            this.bnReport.FlatStyle = FlatStyle.Flat;
            this.bnReport.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnReport.Image = SelvaRa.Properties.Resources.printer;
            this.bnReport.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnReport.ImageOffset = 0;
            this.bnReport.IsPressed = false;
            this.bnReport.KeepPress = false;
            this.bnReport.Location = new Point(0x1c8, 0x42);
            this.bnReport.MaxImageSize = new Point(0, 0);
            this.bnReport.MenuPos = new Point(0, 0);
            this.bnReport.Name = "bnReport";
            this.bnReport.Radius = 4;
            this.bnReport.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnReport.Size = new Size(0x75, 0x1a);
            this.bnReport.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnReport.SplitDistance = 0;
            this.bnReport.TabIndex = 0x79;
            this.bnReport.Text = "In biên bản";
            this.bnReport.Title = "";
            this.bnReport.UseVisualStyleBackColor = true;
            this.bnReport.Click += new EventHandler(this.bnReport_Click);
            this.bnUndo.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnUndo.BackColor = Color.Transparent;
            this.bnUndo.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnUndo.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnUndo.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnUndo.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnUndo.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnUndo.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnUndo.FadingSpeed = 0x23;
            this.bnUndo.FlatAppearance.BorderSize = 0;
            this.bnUndo.FlatStyle = FlatStyle.Flat;
            this.bnUndo.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnUndo.Image = SelvaRa.Properties.Resources.undo;
            this.bnUndo.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnUndo.ImageOffset = 0;
            this.bnUndo.IsPressed = false;
            this.bnUndo.KeepPress = false;
            this.bnUndo.Location = new Point(0x14f, 0x40);
            this.bnUndo.MaxImageSize = new Point(0, 0);
            this.bnUndo.MenuPos = new Point(0, 0);
            this.bnUndo.Name = "bnUndo";
            this.bnUndo.Radius = 4;
            this.bnUndo.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnUndo.Size = new Size(0x73, 0x1a);
            this.bnUndo.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnUndo.SplitDistance = 0;
            this.bnUndo.TabIndex = 120;
            this.bnUndo.Text = "Hủy sửa đổi";
            this.bnUndo.Title = "";
            this.bnUndo.UseVisualStyleBackColor = true;
            this.bnUndo.Click += new EventHandler(this.bnUndo_Click);
            this.bnViewImage.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnViewImage.BackColor = Color.Transparent;
            this.bnViewImage.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnViewImage.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnViewImage.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnViewImage.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnViewImage.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnViewImage.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnViewImage.FadingSpeed = 0x23;
            this.bnViewImage.FlatAppearance.BorderSize = 0;
            this.bnViewImage.FlatStyle = FlatStyle.Flat;
            this.bnViewImage.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnViewImage.Image = SelvaRa.Properties.Resources.Xem_hinh;
            this.bnViewImage.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnViewImage.ImageOffset = 0;
            this.bnViewImage.IsPressed = false;
            this.bnViewImage.KeepPress = false;
            this.bnViewImage.Location = new Point(0xe2, 0x3f);
            this.bnViewImage.MaxImageSize = new Point(0, 0);
            this.bnViewImage.MenuPos = new Point(0, 0);
            this.bnViewImage.Name = "bnViewImage";
            this.bnViewImage.Radius = 4;
            this.bnViewImage.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnViewImage.Size = new Size(0x67, 0x1a);
            this.bnViewImage.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnViewImage.SplitDistance = 0;
            this.bnViewImage.TabIndex = 0x77;
            this.bnViewImage.Text = "Xem ảnh";
            this.bnViewImage.Title = "";
            this.bnViewImage.UseVisualStyleBackColor = true;
            this.bnViewImage.Click += new EventHandler(this.bnViewImage_Click);
            this.bnCustom.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnCustom.BackColor = Color.Transparent;
            this.bnCustom.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnCustom.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnCustom.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnCustom.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnCustom.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnCustom.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnCustom.FadingSpeed = 0x23;
            this.bnCustom.FlatAppearance.BorderSize = 0;
            this.bnCustom.FlatStyle = FlatStyle.Flat;
            this.bnCustom.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnCustom.Image = SelvaRa.Properties.Resources.ts_loc;
            this.bnCustom.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnCustom.ImageOffset = 0;
            this.bnCustom.IsPressed = false;
            this.bnCustom.KeepPress = false;
            this.bnCustom.Location = new Point(8, 0x40);
            this.bnCustom.MaxImageSize = new Point(0, 0);
            this.bnCustom.MenuPos = new Point(0, 0);
            this.bnCustom.Name = "bnCustom";
            this.bnCustom.Radius = 4;
            this.bnCustom.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnCustom.Size = new Size(0x67, 0x1a);
            this.bnCustom.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnCustom.SplitDistance = 0;
            this.bnCustom.TabIndex = 0x75;
            this.bnCustom.Text = "Tham số lọc";
            this.bnCustom.Title = "";
            this.bnCustom.UseVisualStyleBackColor = true;
            this.bnCustom.Click += new EventHandler(this.bnCustom_Click);
            this.cboLo.Font = new Font("Tahoma", 8f);
            this.cboLo.ForeColor = Color.Navy;
            this.cboLo.FormattingEnabled = true;
            this.cboLo.LimitToList = true;
            this.cboLo.Location = new Point(0xd5, 6);
            this.cboLo.Name = "cboLo";
            this.cboLo.Size = new Size(110, 0x15);
            this.cboLo.TabIndex = 0x74;
            this.cboLo.SelectedIndexChanged += new EventHandler(this.cboLo_SelectedIndexChanged);
            this.lblLo.AutoSize = true;
            this.lblLo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLo.FontShadow = Color.Transparent;
            this.lblLo.ForeColor = Color.Navy;
            this.lblLo.Location = new Point(0x9f, 9);
            this.lblLo.Name = "lblLo";
            this.lblLo.Size = new Size(0x30, 13);
            this.lblLo.TabIndex = 0x73;
            this.lblLo.Text = "Lô chấm";
            this.bnExit.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnExit.BackColor = Color.Transparent;
            this.bnExit.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnExit.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnExit.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnExit.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnExit.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnExit.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnExit.FadingSpeed = 0x23;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = FlatStyle.Flat;
            this.bnExit.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnExit.Image = SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new Point(0x2af, 0x3d);
            this.bnExit.MaxImageSize = new Point(0, 0);
            this.bnExit.MenuPos = new Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnExit.Size = new Size(0x4f, 0x1a);
            this.bnExit.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 0x29;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new EventHandler(this.bnExit_Click);
            this.bnLogicFilter.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnLogicFilter.BackColor = Color.Transparent;
            this.bnLogicFilter.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnLogicFilter.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnLogicFilter.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnLogicFilter.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnLogicFilter.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnLogicFilter.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnLogicFilter.FadingSpeed = 0x23;
            this.bnLogicFilter.FlatAppearance.BorderSize = 0;
            this.bnLogicFilter.FlatStyle = FlatStyle.Flat;
            this.bnLogicFilter.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnLogicFilter.Image = SelvaRa.Properties.Resources.Loc;
            this.bnLogicFilter.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnLogicFilter.ImageOffset = 0;
            this.bnLogicFilter.IsPressed = false;
            this.bnLogicFilter.KeepPress = false;
            this.bnLogicFilter.Location = new Point(0x75, 0x40);
            this.bnLogicFilter.MaxImageSize = new Point(0, 0);
            this.bnLogicFilter.MenuPos = new Point(0, 0);
            this.bnLogicFilter.Name = "bnLogicFilter";
            this.bnLogicFilter.Radius = 4;
            this.bnLogicFilter.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnLogicFilter.Size = new Size(0x67, 0x1a);
            this.bnLogicFilter.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnLogicFilter.SplitDistance = 0;
            this.bnLogicFilter.TabIndex = 40;
            this.bnLogicFilter.Text = "Lọc";
            this.bnLogicFilter.Title = "";
            this.bnLogicFilter.UseVisualStyleBackColor = true;
            this.bnLogicFilter.Click += new EventHandler(this.bnLogicFilter_Click);
            this.bnImport.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnImport.BackColor = Color.Transparent;
            this.bnImport.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnImport.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnImport.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnImport.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnImport.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnImport.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnImport.FadingSpeed = 0x23;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = FlatStyle.Flat;
            this.bnImport.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnImport.Image = SelvaRa.Properties.Resources.import;
            this.bnImport.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnImport.ImageOffset = 0;
            this.bnImport.IsPressed = false;
            this.bnImport.KeepPress = false;
            this.bnImport.Location = new Point(0x1c8, 0x22);
            this.bnImport.MaxImageSize = new Point(0, 0);
            this.bnImport.MenuPos = new Point(0, 0);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnImport.Size = new Size(0x75, 0x1a);
            this.bnImport.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnImport.SplitDistance = 0;
            this.bnImport.TabIndex = 0x27;
            this.bnImport.Text = "Import file";
            this.bnImport.Title = "";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new EventHandler(this.bnImport_Click);
            this.bnImportParam.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnImportParam.BackColor = Color.Transparent;
            this.bnImportParam.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnImportParam.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnImportParam.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnImportParam.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnImportParam.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnImportParam.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnImportParam.FadingSpeed = 0x23;
            this.bnImportParam.FlatAppearance.BorderSize = 0;
            this.bnImportParam.FlatStyle = FlatStyle.Flat;
            this.bnImportParam.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnImportParam.Image = SelvaRa.Properties.Resources.ts_import;
            this.bnImportParam.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnImportParam.ImageOffset = 0;
            this.bnImportParam.IsPressed = false;
            this.bnImportParam.KeepPress = false;
            this.bnImportParam.Location = new Point(0x14f, 0x22);
            this.bnImportParam.MaxImageSize = new Point(0, 0);
            this.bnImportParam.MenuPos = new Point(0, 0);
            this.bnImportParam.Name = "bnImportParam";
            this.bnImportParam.Radius = 4;
            this.bnImportParam.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnImportParam.Size = new Size(0x73, 0x1a);
            this.bnImportParam.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnImportParam.SplitDistance = 0;
            this.bnImportParam.TabIndex = 0x26;
            this.bnImportParam.Text = "Thông số import";
            this.bnImportParam.Title = "";
            this.bnImportParam.UseVisualStyleBackColor = true;
            this.bnImportParam.Click += new EventHandler(this.bnImportParam_Click);
            this.bnDelete.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnDelete.BackColor = Color.Transparent;
            this.bnDelete.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnDelete.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnDelete.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnDelete.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnDelete.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnDelete.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnDelete.FadingSpeed = 0x23;
            this.bnDelete.FlatAppearance.BorderSize = 0;
            this.bnDelete.FlatStyle = FlatStyle.Flat;
            this.bnDelete.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnDelete.Image = SelvaRa.Properties.Resources.DELETE;
            this.bnDelete.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnDelete.ImageOffset = 0;
            this.bnDelete.IsPressed = false;
            this.bnDelete.KeepPress = false;
            this.bnDelete.Location = new Point(0xe2, 0x21);
            this.bnDelete.MaxImageSize = new Point(0, 0);
            this.bnDelete.MenuPos = new Point(0, 0);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Radius = 4;
            this.bnDelete.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnDelete.Size = new Size(0x67, 0x1a);
            this.bnDelete.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnDelete.SplitDistance = 0;
            this.bnDelete.TabIndex = 0x25;
            this.bnDelete.Text = "Hủy";
            this.bnDelete.Title = "";
            this.bnDelete.UseVisualStyleBackColor = true;
            this.bnDelete.Click += new EventHandler(this.bnDelete_Click);
            this.bnEdit.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnEdit.BackColor = Color.Transparent;
            this.bnEdit.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnEdit.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnEdit.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnEdit.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnEdit.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnEdit.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnEdit.FadingSpeed = 0x23;
            this.bnEdit.FlatAppearance.BorderSize = 0;
            this.bnEdit.FlatStyle = FlatStyle.Flat;
            this.bnEdit.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnEdit.Image = SelvaRa.Properties.Resources.kedit;
            this.bnEdit.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnEdit.ImageOffset = 0;
            this.bnEdit.IsPressed = false;
            this.bnEdit.KeepPress = false;
            this.bnEdit.Location = new Point(0x75, 0x22);
            this.bnEdit.MaxImageSize = new Point(0, 0);
            this.bnEdit.MenuPos = new Point(0, 0);
            this.bnEdit.Name = "bnEdit";
            this.bnEdit.Radius = 4;
            this.bnEdit.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnEdit.Size = new Size(0x67, 0x1a);
            this.bnEdit.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnEdit.SplitDistance = 0;
            this.bnEdit.TabIndex = 0x24;
            this.bnEdit.Text = "Sửa";
            this.bnEdit.Title = "";
            this.bnEdit.UseVisualStyleBackColor = true;
            this.bnEdit.Click += new EventHandler(this.bnEdit_Click);
            this.bnNew.Arrow = PmtMenuButton.e_arrow.Left;
            this.bnNew.BackColor = Color.Transparent;
            this.bnNew.ColorBase = Color.FromArgb(0xba, 0xd1, 240);
            this.bnNew.ColorBaseStroke = Color.FromArgb(0x98, 0xbb, 0xd5);
            this.bnNew.ColorOn = Color.FromArgb(0xff, 0xd6, 0x4e);
            this.bnNew.ColorOnStroke = Color.FromArgb(0xc4, 0xb1, 0x76);
            this.bnNew.ColorPress = Color.FromArgb(0xff, 0x80, 0);
            this.bnNew.ColorPressStroke = Color.FromArgb(0x80, 0x40, 0);
            this.bnNew.FadingSpeed = 0x23;
            this.bnNew.FlatAppearance.BorderSize = 0;
            this.bnNew.FlatStyle = FlatStyle.Flat;
            this.bnNew.GroupPos = PmtMenuButton.e_groupPos.gpStart;
            this.bnNew.Image = SelvaRa.Properties.Resources.add;
            this.bnNew.ImageLocation = PmtMenuButton.e_imagelocation.ilRight;
            this.bnNew.ImageOffset = 0;
            this.bnNew.IsPressed = false;
            this.bnNew.KeepPress = false;
            this.bnNew.Location = new Point(8, 0x22);
            this.bnNew.MaxImageSize = new Point(0, 0);
            this.bnNew.MenuPos = new Point(0, 0);
            this.bnNew.Name = "bnNew";
            this.bnNew.Radius = 4;
            this.bnNew.ShowBase = PmtMenuButton.e_showbase.Style0;
            this.bnNew.Size = new Size(0x67, 0x1a);
            this.bnNew.SplitButton = PmtMenuButton.e_splitbutton.sbNone;
            this.bnNew.SplitDistance = 0;
            this.bnNew.TabIndex = 0x23;
            this.bnNew.Text = "Thêm";
            this.bnNew.Title = "";
            this.bnNew.UseVisualStyleBackColor = true;
            this.bnNew.Click += new EventHandler(this.bnNew_Click);
            this.lblSumTask.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSumTask.FontShadow = Color.Transparent;
            this.lblSumTask.ForeColor = Color.Navy;
            this.lblSumTask.Location = new Point(90, 9);
            this.lblSumTask.Name = "lblSumTask";
            this.lblSumTask.Size = new Size(0x3f, 0x16);
            this.lblSumTask.TabIndex = 0x7b;
            base.ClientSize = new Size(0x31a, 0x238);
            base.Controls.Add(this.split1);
            base.FormBorderStyle = FormBorderStyle.Sizable;
            base.Name = "TaskList";
            this.Text = "Chương Trình Trộn Đề Thi Trắc Nghiệm (RalvaLio)";
            base.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(this.TaskList_FormClosed);
            base.Load += new EventHandler(this.TaskList_Load);
            base.KeyDown += new KeyEventHandler(this.TaskList_KeyDown);
            base.Resize += new EventHandler(this.TaskList_Resize);
            base.Controls.SetChildIndex(this.split1, 0);
            base.Controls.SetChildIndex(this.panelHeader, 0);
            base.Controls.SetChildIndex(this.stInfo, 0);
            base.Controls.SetChildIndex(this.LineLabel, 0);
            base.Controls.SetChildIndex(this.bnOK1, 0);
            base.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((ISupportInitialize)this.statusBarPanel1).EndInit();
            ((ISupportInitialize)this.statusBarPanel2).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel1.PerformLayout();
            this.split2.Panel2.ResumeLayout(false);
            this.split2.Panel2.PerformLayout();
            this.split2.ResumeLayout(false);
            this.popupSubject.ResumeLayout(false);
            ((ISupportInitialize)this.grid).EndInit();
            this.popupMain.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
