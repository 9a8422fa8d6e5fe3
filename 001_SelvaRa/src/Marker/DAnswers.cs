/*
 * Loads and edits the answer rows (answer, points if correct, deduction if wrong) for the paper in
 * PublicVars.CurPaper, and writes them back to the dapan table. DbTools.MarkWithStd and
 * DbTools.SkipSwapCheck pick the mode: one shared set of rows whose made is empty, or one set per
 * made code listed in dethi. The load handler builds dsdethi and tongdiem as parallel arrays, and
 * SetPoints prints them into the header of the last grid column. Cell validation keeps answers to
 * a single A–E letter and points to numbers. Saving deletes the mode's existing rows and inserts
 * every grid row again.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Marker
{

    public class DAnswers : FormBase
    {
        /// <summary>
        /// Total of the diem column for each code, at the same index as that code in dsdethi.
        /// </summary>
        float[] tongdiem;
        /// <summary>
        /// Code strings that the totals are grouped by; an empty string stands for the single
        /// shared set.
        /// </summary>
        System.Collections.ArrayList dsdethi;
        private SplitContainer splitContainer1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private DataGridView grid;
        protected PmtMenuButton bnExit;
        protected PmtMenuButton bnOK;
        private PmtMenuButton bnImport;
        private PmtMenuButton bnDyn;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn mautin;
        private DataGridViewTextBoxColumn made;
        private DataGridViewTextBoxColumn diem;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column1;
        private PmtMenuButton bnSyn;
        private System.ComponentModel.IContainer components = null;

        public DAnswers()
        {
            InitializeComponent();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// LoadData must run first because the totals below are read from the DataTable it binds to
        /// the grid; bnImport_Click also calls this handler again to reload everything.
        /// </summary>
        private void DAnswers_Load(object sender, EventArgs e)
        {
            Program.StartWait(this);
            DbTools.LoadOption();
            LoadData();
            dsdethi = new System.Collections.ArrayList();
            if (!DbTools.SkipSwapCheck)
            {
                // In this mode there is one group with code "", so tongdiem has length 1.
                if (DbTools.MarkWithStd)  // Su dung phan Trac nghiem
                {
                    dsdethi.Add("");
                    tongdiem = new float[1];
                }
                else
                {
                    // Each dethi row for the paper adds one code, so tongdiem and dsdethi keep the
                    // same length and order.
                    DataTable dt = DbConnect.Select("Select * From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
                    tongdiem = new float[dt.Rows.Count];
                    dsdethi = new System.Collections.ArrayList(dt.Rows.Count);
                    for (int i = 0; i < dt.Rows.Count; i++)
                        dsdethi.Add(dt.Rows[i]["made"].ToString());
                }
                DataTable tbl = (DataTable)grid.DataSource;
                DataRow[] rows;
                for (int i = 0; i < dsdethi.Count; i++)
                {
                    // made is converted to a string so that numeric codes still compare with the
                    // string held in dsdethi.
                    rows = tbl.Select("Convert(made,'System.String')='" + dsdethi[i].ToString() + "'");
                    tongdiem[i] = 0;
                    foreach (DataRow r in rows)
                    {
                        // An empty diem cell makes Convert.ToSingle throw, and the empty catch
                        // counts that row as zero.
                        try { tongdiem[i] += Convert.ToSingle(r["diem"]); }
                        catch { }
                    }
                    // Rounds to 2 decimals, so 0.1 added ten times in float shows as 1 and not
                    // 0.9999999.
                    tongdiem[i] = (float)Math.Round(tongdiem[i], 2);
                }
            }
            else
            {
                dsdethi.Add("");
                tongdiem = new float[1];
                // SumPoints skips DBNull by itself and is not rounded here.
                tongdiem[0] = SumPoints("");
            }
            SetPoints();
            Program.StopWait();
        }

        /// <summary>
        /// The query uses the same mode as the load handler: made='' for shared rows,
        /// made&lt;&gt;'' for per-code rows.
        /// </summary>
        private void LoadData()
        {
            string wh = DbTools.MarkWithStd || DbTools.SkipSwapCheck ? "made=''" : "made<>''";
            DataTable tbl = DbConnect.Select("Select * From dapan Where mamon=? And " + wh + " Order by made,cauhoi", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            // When the paper has no rows yet, blank rows are made in memory only, questions 1 to
            // NumOfQuests for each code (or once with made ""), and they are saved only through
            // bnOK_Click.
            if (tbl.Rows.Count == 0) //Add rows
            {
                DataRow rowTmp;
                if (!DbTools.MarkWithStd && !DbTools.SkipSwapCheck)
                {
                    DataTable dt = DbConnect.Select("Select * From dethi Where mamon=?", new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
                    foreach (DataRow r in dt.Rows)
                    {
                        for (int no = 1; no <= PublicVars.NumOfQuests; no++)
                        {
                            rowTmp = tbl.NewRow();
                            rowTmp["made"] = r["made"];
                            rowTmp["cauhoi"] = no;
                            tbl.Rows.Add(rowTmp);
                        }
                    }
                }
                else
                {
                    for (int no = 1; no <= PublicVars.NumOfQuests; no++)
                    {
                        rowTmp = tbl.NewRow();
                        rowTmp["made"] = "";
                        rowTmp["cauhoi"] = no;
                        tbl.Rows.Add(rowTmp);
                    }
                }
            }
            // Turning off auto columns keeps only the designer columns, which are bound by
            // DataPropertyName; the handlers address them by index.
            grid.AutoGenerateColumns = false;
            grid.DataSource = tbl;
        }

        /// <summary>
        /// For codes {"101","102"} with totals {10, 9.5}, the loop builds "    101 = 10    102 =
        /// 9.5" and Substring(4) removes the leading separator.
        /// </summary>
        private void SetPoints()
        {
            string txt = "";
            for (int i = 0; i < dsdethi.Count; i++)
            {
                txt += "    " + dsdethi[i].ToString() + " = " + tongdiem[i].ToString();
            }
            if (txt != "")
                txt = txt.Substring(4);
            // The last column is the unbound fill column, so its header serves as the totals
            // display.
            grid.Columns[grid.ColumnCount - 1].HeaderText = txt;
        }

        /// <summary>
        /// Sums diem over the rows whose made equals the given code and skips empty cells.
        /// </summary>
        private float SumPoints(string made)
        {
            DataTable tbl = (DataTable)grid.DataSource;
            DataRow[] rows = tbl.Select("Convert(made,'System.String')='" + made + "'");
            float tongdiem = 0;
            foreach (DataRow r in rows)
            {
                if (r["diem"] != DBNull.Value)
                    tongdiem += Convert.ToSingle(r["diem"]);
            }
            return tongdiem;
        }

        /// <summary>
        /// Column 2 is bound to dapan and column 3 to diem.
        /// </summary>
        private void grid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)//made is dapan
            {
                try
                {
                    grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToUpper();
                    // A typed digit such as "3" parses and becomes (char)(64+3) = 'C'; a letter
                    // makes int.Parse throw, and the catch leaves the upper-cased letter in place.
                    int ou = int.Parse(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    if (ou >= 1 && ou <= 5)
                    {
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((char)(64 + ou)).ToString();
                    }
                }
                catch { }
            }
            // Redraws the header after a diem edit, using the totals that grid_CellValidating has
            // already adjusted.
            if (e.ColumnIndex == 3) //diem
                SetPoints();
        }

        //Kiem tra gia tri
        private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // An empty answer passes here; AnsCheck blocks it at save time.
            if (e.ColumnIndex == 2 && e.FormattedValue != null && e.FormattedValue.ToString() != "")//Cot dap an
            {
                if (e.FormattedValue.ToString().Length > 1)
                {
                    MsgBox.Show("Đáp án sai, chỉ nhập 1 ký tự!");
                    e.Cancel = true;
                    return;
                }
                // Only the first character is tested, since the check above already limits the
                // length to 1.
                if ((e.FormattedValue.ToString().ToUpper()[0] < 'A' || e.FormattedValue.ToString().ToUpper()[0] > 'E') &&
                    (e.FormattedValue.ToString().ToUpper()[0] < '1' || e.FormattedValue.ToString().ToUpper()[0] > '5'))
                {
                    MsgBox.Show("Đáp án sai, chỉ nhập (a, b, c, d, e) hoặc (1, 2, 3, 4, 5)!");
                    e.Cancel = true;
                    return;
                }
            }
            // Columns 3 and 4 are diem and diemtru, and both must parse as float.
            if ((e.ColumnIndex == 3 || e.ColumnIndex == 4) && e.FormattedValue.ToString()!="")
            {
                float pt = 0;
                if (!float.TryParse(e.FormattedValue.ToString(), out pt))
                {
                    MsgBox.Show("Điểm phải là số!");
                    e.Cancel = true;
                }
                else if (e.ColumnIndex == 3 && !e.FormattedValue.Equals(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                {
                    string mahv = grid.Rows[e.RowIndex].Cells[0].Value.ToString();
                    // The total is found through the row's code; if the code is not in dsdethi, ou
                    // is -1, the array access throws, and the catch leaves the totals unchanged.
                    int ou = dsdethi.IndexOf(mahv);
                    try
                    {
                        float oldPt = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == DBNull.Value ? 0 : Convert.ToSingle(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        // The absolute new value is added and the absolute old one subtracted: an
                        // old 0.25 changed to 0.5 raises the total by 0.25.
                        tongdiem[ou] = Convert.ToSingle(tongdiem[ou]) + Math.Abs(pt) - Math.Abs(oldPt);
                        SetPoints();
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Returns false and puts the cursor in the answer cell of the first row with no answer;
        /// the table index works as a grid row index because no column can be sorted.
        /// </summary>
        private bool AnsCheck()
        {
            grid.Update();
            DataTable tbl = (DataTable)grid.DataSource;
            DataRow[] rows = tbl.Select("dapan is null Or dapan=''");
            if (rows.Length != 0)
            {
                grid.CurrentCell = grid.Rows[tbl.Rows.IndexOf(rows[0])].Cells[2];
                MsgBox.Show("Đáp án chưa đúng!");
                return false;
            }
            return true;
        }

        private void bnDyn_Click(object sender, EventArgs e)
        {
            DataTable tbl = (DataTable)grid.DataSource;
            // Points are already entered if any diem is positive, so the user must agree before
            // they are overwritten.
            DataRow[] rows = tbl.Select("diem>0");
            if (rows.Length != 0)
            {
                if (MsgBox.Show("Hủy điểm đã nhập?", MsgBoxButton.YesNo) == DialogResult.No)
                    return;
            }
            if (PublicVars.NumOfQuests <= 0)
                return;
            AsignPoint fm = new AsignPoint();
            DialogResult ok = ShowForm(fm);
            // Every row gets the same plus and minus points from the dialog, and each code's total
            // is then worked out again from the table.
            if (ok == DialogResult.Yes) //Cap nhap diem
            {
                foreach (DataRow r in tbl.Rows)
                {
                    r["diem"] = fm.nPointPlus.Value;
                    r["diemtru"] = fm.nPointMin.Value;
                }
                for (int i = 0; i < dsdethi.Count; i++)
                {
                    tongdiem[i] =SumPoints(dsdethi[i].ToString());
                }
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            if (!AnsCheck())
                return;
            // The delete uses the same mode test as LoadData, so only the rows this form shows are
            // replaced and rows of the other mode stay in place.
            DbConnect.ExecSql("Delete * From Dapan Where mamon=? And (made is " + (!DbTools.MarkWithStd && !DbTools.SkipSwapCheck ? "not null and made<>'')" : "null Or made='')"), new OleDbParameter[] { new OleDbParameter("mamon", PublicVars.CurPaper) });
            foreach (DataGridViewRow r in grid.Rows)
            {
                try
                {
                    // An empty diem is saved as 0.
                    if (r.Cells[3].Value == null) r.Cells[3].Value = 0;
                    DbConnect.ExecSql("Insert Into dapan(mamon,made,cauhoi,dapan,diem,diemtru) Values(?,?,?,?,?,?)",
                        new OleDbParameter[] {
                            new OleDbParameter("mamon", PublicVars.CurPaper),
                            new OleDbParameter("made", r.Cells[0].Value),
                            new OleDbParameter("cauhoi", r.Cells[1].Value),
                            new OleDbParameter("dapan", r.Cells[2].Value),
                            new OleDbParameter("diem", r.Cells[3].Value),
                            new OleDbParameter("diemtru", r.Cells[4].Value) });
                }
                catch { }//Chon cau Tu luan nen khong luu duoc
            }
            if (MsgBox.Show("Đã lưu xong. Thoát?", MsgBoxButton.YesNo) == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// DoImport gets 2 in the shared-answer mode and 3 otherwise; after a successful import the
        /// load handler runs again to rebind the grid and rebuild the totals.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            int loc = 3; //Load Swap
            if (DbTools.MarkWithStd) loc = 2;
            if (DbTools.DoImport(loc))
            {
                DAnswers_Load(null, null);
            }
        }

        /// <summary>
        /// The false argument is passed on unchanged to whichever DbTools sync matches the current
        /// mode.
        /// </summary>
        private void bnSyn_Click(object sender, EventArgs e)
        {
            if (DbTools.MarkWithStd)
                DbTools.SynStandard(false);
            else
                DbTools.SynSwap(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here (made, cauhoi, dapan, diem, diemtru, then the blank fill
        /// column) gives the indices 0–5 that the cell handlers and bnOK_Click rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAnswers));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.grid = new DataGridView();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.mautin = new DataGridViewTextBoxColumn();
            this.made = new DataGridViewTextBoxColumn();
            this.diem = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.bnSyn = new PmtMenuButton();
            this.bnDyn = new PmtMenuButton();
            this.bnExit = new PmtMenuButton();
            this.bnOK = new PmtMenuButton();
            this.bnImport = new PmtMenuButton();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(784, 20);
            this.shadow.Text = "Xem/Sửa Đáp Án Đề Chuẩn";
            // 
            // images
            // 
            this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
            for (int i = 0; i <= 32; i++)
                this.images.Images.SetKeyName(i, "");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new Point(0, 26);
            this.stInfo.Size = new Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new Size(784, 20);
            this.lblTitle.Text = "Xem/Sửa Đáp Án Đề Chuẩn";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Bottom;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(0, 26);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grid);
            this.splitContainer1.Panel1.Padding = new Padding(20, 20, 20, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bnSyn);
            this.splitContainer1.Panel2.Controls.Add(this.bnDyn);
            this.splitContainer1.Panel2.Controls.Add(this.bnExit);
            this.splitContainer1.Panel2.Controls.Add(this.bnOK);
            this.splitContainer1.Panel2.Controls.Add(this.bnImport);
            this.splitContainer1.Size = new Size(794, 549);
            this.splitContainer1.SplitterDistance = 482;
            this.splitContainer1.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.WhiteSmoke;
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grid.BackgroundColor = SystemColors.ButtonHighlight;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.ColumnHeadersHeight = 30;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new DataGridViewColumn[] {
            this.Column2,
            this.mautin,
            this.made,
            this.diem,
            this.Column3,
            this.Column1});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(20, 20);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.RowHeadersWidth = 20;
            this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid.Size = new Size(754, 462);
            this.grid.TabIndex = 1;
            this.grid.CellValidated += new DataGridViewCellEventHandler(this.grid_CellValidated);
            // Mono raises CellValidated before the typed value is in the cell; CellEndEdit comes after it.
            this.grid.CellEndEdit += new DataGridViewCellEventHandler(this.grid_CellValidated);
            this.grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "made";
            this.Column2.HeaderText = "Mã đề";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 70;
            // 
            // mautin
            // 
            this.mautin.DataPropertyName = "cauhoi";
            this.mautin.HeaderText = "Câu hỏi";
            this.mautin.Name = "mautin";
            this.mautin.ReadOnly = true;
            this.mautin.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.mautin.Width = 70;
            // 
            // made
            // 
            this.made.DataPropertyName = "dapan";
            this.made.HeaderText = "Đáp án";
            this.made.Name = "made";
            this.made.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.made.Width = 70;
            // 
            // diem
            // 
            this.diem.DataPropertyName = "diem";
            this.diem.HeaderText = "Điểm cộng (đúng)";
            this.diem.Name = "diem";
            this.diem.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.diem.Width = 120;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "diemtru";
            this.Column3.HeaderText = "Điểm trừ (sai)";
            this.Column3.Name = "Column3";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // bnSyn
            // 
            this.bnSyn.Arrow = PmtMenuButton.e_arrow.None;
            this.bnSyn.BackColor = Color.Transparent;
            this.bnSyn.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnSyn.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnSyn.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnSyn.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnSyn.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnSyn.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnSyn.FadingSpeed = 35;
            this.bnSyn.FlatAppearance.BorderSize = 0;
            this.bnSyn.FlatStyle = FlatStyle.Flat;
            this.bnSyn.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnSyn.Image = ((Image)(resources.GetObject("bnSyn.Image")));
            this.bnSyn.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnSyn.ImageOffset = 0;
            this.bnSyn.IsPressed = false;
            this.bnSyn.KeepPress = false;
            this.bnSyn.Location = new Point(105, 20);
            this.bnSyn.MaxImageSize = new Point(0, 0);
            this.bnSyn.MenuPos = new Point(0, 0);
            this.bnSyn.Name = "bnSyn";
            this.bnSyn.Radius = 4;
            this.bnSyn.ShowBase = PmtMenuButton.e_showbase.Yes;
            this.bnSyn.Size = new Size(155, 26);
            this.bnSyn.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnSyn.SplitDistance = 0;
            this.bnSyn.TabIndex = 130;
            this.bnSyn.Text = "Đồng bộ từ phần trộn đề";
            this.bnSyn.Title = "";
            this.bnSyn.UseVisualStyleBackColor = true;
            this.bnSyn.Click += new EventHandler(this.bnSyn_Click);
            // 
            // bnDyn
            // 
            this.bnDyn.Arrow = PmtMenuButton.e_arrow.None;
            this.bnDyn.BackColor = Color.Transparent;
            this.bnDyn.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnDyn.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnDyn.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnDyn.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnDyn.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnDyn.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnDyn.FadingSpeed = 35;
            this.bnDyn.FlatAppearance.BorderSize = 0;
            this.bnDyn.FlatStyle = FlatStyle.Flat;
            this.bnDyn.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnDyn.Image = SelvaRa.Properties.Resources.gan_deu;
            this.bnDyn.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnDyn.ImageOffset = 0;
            this.bnDyn.IsPressed = false;
            this.bnDyn.KeepPress = false;
            this.bnDyn.Location = new Point(266, 20);
            this.bnDyn.MaxImageSize = new Point(0, 0);
            this.bnDyn.MenuPos = new Point(0, 0);
            this.bnDyn.Name = "bnDyn";
            this.bnDyn.Radius = 4;
            this.bnDyn.ShowBase = PmtMenuButton.e_showbase.Yes;
            this.bnDyn.Size = new Size(79, 26);
            this.bnDyn.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnDyn.SplitDistance = 0;
            this.bnDyn.TabIndex = 129;
            this.bnDyn.Text = "Gán đều";
            this.bnDyn.Title = "";
            this.bnDyn.UseVisualStyleBackColor = true;
            this.bnDyn.Click += new EventHandler(this.bnDyn_Click);
            // 
            // bnExit
            // 
            this.bnExit.Arrow = PmtMenuButton.e_arrow.None;
            this.bnExit.BackColor = Color.Transparent;
            this.bnExit.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnExit.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnExit.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnExit.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnExit.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnExit.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnExit.FadingSpeed = 35;
            this.bnExit.FlatAppearance.BorderSize = 0;
            this.bnExit.FlatStyle = FlatStyle.Flat;
            this.bnExit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnExit.ForeColor = Color.Navy;
            this.bnExit.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnExit.Image = SelvaRa.Properties.Resources.back;
            this.bnExit.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnExit.ImageOffset = 0;
            this.bnExit.IsPressed = false;
            this.bnExit.KeepPress = false;
            this.bnExit.Location = new Point(702, 20);
            this.bnExit.MaxImageSize = new Point(0, 0);
            this.bnExit.MenuPos = new Point(0, 0);
            this.bnExit.Name = "bnExit";
            this.bnExit.Radius = 4;
            this.bnExit.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnExit.Size = new Size(72, 26);
            this.bnExit.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnExit.SplitDistance = 0;
            this.bnExit.TabIndex = 128;
            this.bnExit.Text = "Trở về";
            this.bnExit.Title = "";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new EventHandler(this.bnExit_Click);
            // 
            // bnOK
            // 
            this.bnOK.Arrow = PmtMenuButton.e_arrow.None;
            this.bnOK.BackColor = Color.Transparent;
            this.bnOK.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnOK.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnOK.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnOK.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnOK.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnOK.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnOK.FadingSpeed = 35;
            this.bnOK.FlatAppearance.BorderSize = 0;
            this.bnOK.FlatStyle = FlatStyle.Flat;
            this.bnOK.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bnOK.ForeColor = Color.Navy;
            this.bnOK.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnOK.ImageIndex = 12;
            this.bnOK.ImageList = this.images;
            this.bnOK.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnOK.ImageOffset = 0;
            this.bnOK.IsPressed = false;
            this.bnOK.KeepPress = false;
            this.bnOK.Location = new Point(617, 20);
            this.bnOK.MaxImageSize = new Point(0, 0);
            this.bnOK.MenuPos = new Point(0, 0);
            this.bnOK.Name = "bnOK";
            this.bnOK.Radius = 4;
            this.bnOK.ShowBase = PmtMenuButton.e_showbase.No;
            this.bnOK.Size = new Size(72, 26);
            this.bnOK.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnOK.SplitDistance = 0;
            this.bnOK.TabIndex = 127;
            this.bnOK.Text = "Lưu";
            this.bnOK.Title = "";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // bnImport
            // 
            this.bnImport.Arrow = PmtMenuButton.e_arrow.None;
            this.bnImport.BackColor = Color.Transparent;
            this.bnImport.ColorBase = Color.FromArgb(186, 209, 240);
            this.bnImport.ColorBaseStroke = Color.FromArgb(152, 187, 213);
            this.bnImport.ColorOn = Color.FromArgb(255, 214, 78);
            this.bnImport.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.bnImport.ColorPress = Color.FromArgb(255, 128, 0);
            this.bnImport.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.bnImport.FadingSpeed = 35;
            this.bnImport.FlatAppearance.BorderSize = 0;
            this.bnImport.FlatStyle = FlatStyle.Flat;
            this.bnImport.GroupPos = PmtMenuButton.e_groupPos.None;
            this.bnImport.Image = SelvaRa.Properties.Resources.import;
            this.bnImport.ImageLocation = PmtMenuButton.e_imagelocation.Left;
            this.bnImport.ImageOffset = 0;
            this.bnImport.IsPressed = false;
            this.bnImport.KeepPress = false;
            this.bnImport.Location = new Point(20, 20);
            this.bnImport.MaxImageSize = new Point(0, 0);
            this.bnImport.MenuPos = new Point(0, 0);
            this.bnImport.Name = "bnImport";
            this.bnImport.Radius = 4;
            this.bnImport.ShowBase = PmtMenuButton.e_showbase.Yes;
            this.bnImport.Size = new Size(79, 26);
            this.bnImport.SplitButton = PmtMenuButton.e_splitbutton.No;
            this.bnImport.SplitDistance = 0;
            this.bnImport.TabIndex = 126;
            this.bnImport.Text = "Import";
            this.bnImport.Title = "";
            this.bnImport.UseVisualStyleBackColor = true;
            this.bnImport.Click += new EventHandler(this.bnImport_Click);
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.DataPropertyName = "Nbr";
            this.nodeTextBox2.MaskedTexBox = null;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.Column = 1;
            this.nodeTextBox1.DataPropertyName = "Descr";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.Column = 2;
            this.nodeTextBox3.DataPropertyName = "NoOfQuestion";
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = HorizontalAlignment.Right;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.Column = 3;
            this.nodeTextBox4.DataPropertyName = "NoOfSwap";
            this.nodeTextBox4.MaskedTexBox = null;
            this.nodeTextBox4.TextAlign = HorizontalAlignment.Right;
            // 
            // DAnswers
            // 
            this.AllowSizing = false;
            this.ClientSize = new Size(794, 575);
            this.Controls.Add(this.splitContainer1);
            this.Name = "DAnswers";
            this.Text = "McTest v1.20 - Chương Trình Quản Lý Thi Trắc Nghiệm";
            this.Load += new EventHandler(this.DAnswers_Load);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
