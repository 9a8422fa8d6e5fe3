/*
 * Edits a question matrix: for each knowledge class of the current subject, the grid holds how
 * many questions to draw, either in one count column or, in chosen mode, split across difficulty
 * levels. On load the form fills the matrix picker, then LoadMatrixInfo builds a DataTable with
 * CreateTmp, fills it from MatrixDetail rows with LoadMatrix and binds it to grdMain. CreateTmp
 * also sets the shared colList, colText and m_Type that CountQuest and SaveMatrix rely on, so it
 * must run before them. In chosen mode, LoadQInfo gathers each class's target and available
 * question counts, and SetMatrix spreads each target over difficulties 1 to 5 according to the
 * track1 slider. Saving deletes and rewrites the matrix's MatrixDetail rows, then updates its
 * total and the per-cell group flags.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;
using System.Data.OleDb;
using System.Collections;

namespace SelvaRa.QBank
{
    public class MatrixDetail : FormBase
    {
        /// <summary>
        /// Goes straight into SQL text as a literal. When it is empty at load time, LoadMatrixInfo
        /// takes it from the selected item of cboLoad.
        /// </summary>
        public string MatrixID = ""; // determine the current matrix
        /// <summary>
        /// This is the matrix's stored NoOfQuestions. AssignDefault spreads it over the classes
        /// when the matrix has no detail rows yet.
        /// </summary>
        private int NoOfQuestion = 0;
        private bool isChosen = false;
        /// <summary>
        /// This is the grid index of the first count column. Column1, Column2, Column3 and SumRow
        /// take indices 0 to 3. SumRow is removed in the plain mode, so the counts start at 3 there
        /// and at 4 in chosen mode.
        /// </summary>
        private int startCol = 3;
        public PmtTextBox txtPaperID;
        public PmtTextBox txtPaperDescr;

        protected PmtMenuButton bnLoad;

        /// <summary>
        /// Holds the column layout that CreateTmp picked: 0 is a single count, 1 is difficulty, 2
        /// is mentality, 3 is both. SaveMatrix uses it to choose the INSERT shape.
        /// </summary>
        private int m_Type = 0;
        /// <summary>
        /// colList holds the DataTable column names and colText holds their headers. The two arrays
        /// are parallel and are rebuilt by every CreateTmp call.
        /// </summary>
        private string[] colList;
        private string[] colText;
        private PmtLabel pmtLabel1;
        private PmtLabel pmtLabel2;
        private PmtLabel pmtLabel3;
        private DataGridView grdMain;
        private PmtLabel pmtLabel4;
        private PmtCheckBox optMental;
        private PmtCheckBox optDiff;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuGroupYN;
        /// <summary>
        /// This is the cell last right-clicked in a count column. The group menu item writes its
        /// checked state into this cell's Tag.
        /// </summary>
        private DataGridViewCell CurrentCell = null;

        private PmtLabel pmtLabel5;
        private PmtLabel pmtLabel6;
        private PmtColorSlider track2;
        private PmtColorSlider track1;
        /// <summary>
        /// Maps each ClassID to an int[6]. Slot 0 is the class's target count in the matrix, and
        /// slots 1 to 5 are the available questions for each DiffID. LoadQInfo fills it.
        /// </summary>
        private Hashtable QInfo = new Hashtable();
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn SumRow;
        public PmtLabel txtSum;
        private PmtPanel pnlTrack;
        public PmtComboBox cboLoad;
        public PmtCheckBox chkFreeOnly;
        private System.ComponentModel.IContainer components = null;

        public MatrixDetail()
        {
            InitializeComponent();

        }
        private void bnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Only the OK button is disabled. The grid itself stays editable.
        /// </summary>
        public void SetReadOnly()
        {
            bnOK1.Enabled = false;
        }
        /// <summary>
        /// Setting this also moves startCol, because chosen mode keeps the SumRow column in front
        /// of the count columns. Set it before the form loads, since CreateTmp and the grid
        /// handlers read startCol.
        /// </summary>
        public bool IsChosen
        {
            get { return isChosen; }
            set
            {
                isChosen = value;
                startCol = isChosen ? 4 : 3;
            }
        }
        /// <summary>
        /// Each option is turned off when its lookup table has no rows for this subject. The picker
        /// is filled before LoadMatrixInfo, because an empty MatrixID falls back to the picker's
        /// selection.
        /// </summary>
        private void MatrixDetail_Load(object sender, EventArgs e)
        {
            if (DbConnect.Select("Select 1 From DiffDegree", DbConnect.CnMain).Rows.Count==0)
            {
                optDiff.Enabled = false;
                optDiff.Checked = false;
            }
            if (DbConnect.Select("Select 1 From MentalityType Where SubjectID=" + PublicVars.SubParentID, DbConnect.CnMain).Rows.Count == 0)
            {
                optMental.Enabled = false;
                optMental.Checked = false;
            }

            this.BuidMatrixList();

            // Check for Matrix Existence
            if (cboLoad.Items.Count == 0 && IsChosen)
            {
                MsgBox.Show("Chưa có ma trận (hoặc chưa nhập ma trận detail) cho môn học này.");
                Close();
                this.Refresh();
                MatrixList d = new MatrixList();
                ShowForm(d);
            }
            else
            {
                pnlTrack.Visible = isChosen;
                optDiff.Visible = isChosen;
                chkFreeOnly.Visible = isChosen;
                LoadMatrixInfo();
            }
        }

        /// <summary>
        /// The matrix row must exist, because Rows[0] is read without checking. Chosen mode builds
        /// difficulty columns, and plain mode builds a single "c" column.
        /// </summary>
        private void LoadMatrixInfo()
        {
            if (MatrixID == "") MatrixID = PubFuncs.ToGuid(cboLoad.SelectedValue);
            DataTable tb = DbConnect.Select("Select * From Matrix Where MatrixID=" + MatrixID, DbConnect.CnMain);
            txtPaperID.Text = tb.Rows[0]["MatrixNbr"].ToString();
            txtPaperDescr.Text = tb.Rows[0]["Descr"].ToString();

            NoOfQuestion = Convert.ToInt32(tb.Rows[0]["NoOfQuestions"]);

            // Load source of matrix in any case
            DataTable source = CreateTmp(grdMain, false, IsChosen);
            LoadMatrix(source, "");
            grdMain.DataSource = source;

            if (!isChosen) grdMain.Columns.Remove("SumRow");
            else
            {
                // QInfo is loaded before SetMatrix because SetMatrix reads it. The value 3 is the
                // slider's default of 6 divided by 2.
                LoadQInfo();
                if (optDiff.Checked) SetMatrix(3);
            }
            // Passing null events only refreshes the total. The cell lookup inside the handler
            // throws, and its catch swallows the error.
            grdMain_CellValidated(null, null);
            SetToolTip();
        }

        /// <summary>
        /// Splits NoOfQuestion evenly and gives the remainder, one each, to the first rows. For
        /// example, 10 questions over 3 rows gives noq=3 and nor=1, so the rows get 4, 3 and 3.
        /// </summary>
        private void AssignDefault(DataTable tb)
        {
            if (tb.Rows.Count == 0) return;
            int rows = tb.Rows.Count;
            int noq = NoOfQuestion / rows;
            int nor = NoOfQuestion % rows;
            int m;

            foreach (DataRow row in tb.Rows)
            {
                m = (nor-- > 0) ? 1 : 0;
                row["c"] = noq + m;
            }
            return;
        }

        /// <summary>
        /// Runs database queries for every count cell, so the cost grows with rows times columns.
        /// The cell Tag gets a bool read from MatrixDetail.GroupYN for the row's class, and the
        /// group context menu and SaveGroupYN use it.
        /// </summary>
        private void SetToolTip()
        {
            DataTable t; string tip = "";
            foreach (DataGridViewRow row in grdMain.Rows)
            {
                for (int j = startCol; j < grdMain.ColumnCount; j++)
                {
                    t = DbConnect.Select("Select Count(QuestionNbr) From Question " +
                        "Where ClassID=" + PubFuncs.ToGuid(row.Cells["Column3"].Value) + " ", DbConnect.CnMain);
                    tip = "Tổng số câu: " + t.Rows[0][0].ToString();
                    t = DbConnect.Select("Select Count(QuestionNbr) From Question " +
                        "Where ClassID=" + PubFuncs.ToGuid(row.Cells["Column3"].Value) + " ", DbConnect.CnMain);
                    tip += "\nSố câu hỏi nhóm: " + t.Rows[0][0].ToString();
                    t = DbConnect.Select("Select Count(QuestionNbr) From Question " +
                        "Where ClassID=" + PubFuncs.ToGuid(row.Cells["Column3"].Value) + " ", DbConnect.CnMain);
                    
                    row.Cells[j].ToolTipText = tip + "\nSố câu hỏi con: " + t.Rows[0][0].ToString();

                    t = DbConnect.Select("Select GroupYN From MatrixDetail " +
                        "Where ClassID=" + PubFuncs.ToGuid(row.Cells["Column3"].Value) + " ", DbConnect.CnMain);
                    if (t.Rows.Count>0) row.Cells[j].Tag = (t.Rows[0][0].ToString() == "True");
                }
            }
        }

        /// <summary>
        /// Builds one row per class of the subject, with SumRow set to 0. It then adds one int
        /// column per entry of colList, defaulting to 0. Difficulty columns are named "c" plus
        /// DiffID, so DiffIDs 1 to 5 give c1 to c5, which are the names SetMatrix, CalcDiff and
        /// optDiff_CheckedChanged write to. The grid's count columns are rebuilt to match and bound
        /// by DataPropertyName.
        /// </summary>
        public DataTable CreateTmp(DataGridView grid, bool mental, bool degree)
        {
            DataTable tbTmp = DbConnect.Select("Select ClassID, ClassNbr, Descr, 0 as SumRow From QClass " +
                "Where SubjectID=" + PublicVars.SubParentID + " Order By SubjectID, ClassNbr", DbConnect.CnMain);
            DataTable tbDegree = DbConnect.Select("Select * from DiffDegree Order By DiffID", DbConnect.CnMain);
            DataTable tbMental = DbConnect.Select("Select * From MentalityType Where SubjectID=" + PublicVars.SubParentID, DbConnect.CnMain);
            string strCol;
            int n = 0;
            int j = 0;
            if (mental & degree)
            {
                m_Type = 3;
                colList = new string[tbDegree.Rows.Count * tbMental.Rows.Count];
                colText = new string[tbDegree.Rows.Count * tbMental.Rows.Count];
                foreach (DataRow row in tbMental.Rows)
                {
                    foreach (DataRow row2 in tbDegree.Rows)
                    {
                        strCol = "c" + PubFuncs.ToGuid(row["MentalityTypeID"]);
                        strCol += "_" + (row2["DiffID"]);
                        colText[n] = row["MentalityTypeNbr"].ToString() + "/" + row2["Descr"].ToString();
                        colList[n++] = strCol;
                    }
                }
            }
            else if (mental)
            {
                colList = new string[tbMental.Rows.Count];
                colText = new string[tbMental.Rows.Count];
                m_Type = 2;
                foreach (DataRow row in tbMental.Rows)
                {
                    strCol = "c" + PubFuncs.ToGuid(row["MentalityTypeID"]);
                    colText[n] = row["MentalityTypeNbr"].ToString();
                    colList[n++] = strCol;
                }
            }
            else if (degree)
            {
                colList = new string[tbDegree.Rows.Count];
                colText = new string[tbDegree.Rows.Count];
                m_Type = 1;
                foreach (DataRow row in tbDegree.Rows)
                {
                    strCol = "c" + row["DiffID"].ToString();
                    colText[n] = row["Descr"].ToString();
                    colList[n++] = strCol;
                }
            }
            else
            {
                colList = new string[]{"c"};
                colText = new string[] { "Số câu" };
                m_Type = 0;
            }

            // Reset grid col header
            while (grid.Columns.Count > startCol)
            {
                grid.Columns.RemoveAt(startCol);
            }

            foreach (string col in colList)
            {
                tbTmp.Columns.Add(col, typeof(int));
                tbTmp.Columns[col].DefaultValue = 0;
            }

            n = 0; j = 0;
            foreach (string col in colList)
            {
                DataGridViewColumn dgcol = new DataGridViewTextBoxColumn();

                dgcol.HeaderText = colText[n++];
                dgcol.DataPropertyName = col;
                j = grid.Columns.Add(dgcol);
                grid.Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            return tbTmp;
        }

        /// <summary>
        /// Fills source from the MatrixDetail rows of MatrixID, or of pidFrom when that is given,
        /// so another matrix can be copied into the current one. Rows are matched by ClassID. Num
        /// is added into "c" in plain mode and into SumRow in chosen mode. The difficulty columns
        /// are left for SetMatrix.
        /// </summary>
        public void LoadMatrix(DataTable source, string pidFrom)
        {
            string pid = MatrixID;
            if (pidFrom != "") pid = pidFrom;
            source.PrimaryKey = new DataColumn[] { source.Columns["ClassID"]};
            DataTable tb = DbConnect.Select("Select * From MatrixDetail Where MatrixID=" + pid??"", DbConnect.CnMain);
            // Only a load of the current matrix with no detail rows reaches this point. Plain mode
            // then gets the even default split, and chosen mode stays at zero.
            if (pidFrom=="" && tb.Rows.Count == 0)
            {
                if (!IsChosen) AssignDefault(source);
                return;
            }
            foreach (DataRow row in source.Rows)
            {
                // Zeroing first makes a loaded matrix replace the current counts instead of adding
                // to them.
                foreach (string col in colList) row[col] = 0;
            }
            foreach (DataRow row in tb.Rows)
            {
                DataRow[] rs = source.Select("ClassID=Convert('" + row["ClassID"].ToString() + "','System.Guid')");
                if (rs.Length > 0)
                {
                    if (!isChosen) rs[0]["c"] = (int)rs[0]["c"] + (int)row["Num"];
                    else rs[0]["SumRow"] = (int)rs[0]["SumRow"] + (int)row["Num"];
                }
            }
            return;
        }

        /// <summary>
        /// The join on MatrixDetail, with distinct, lists only matrices of the subject that have at
        /// least one detail row, each shown once as number-description.
        /// </summary>
        private void BuidMatrixList()
        {
            string strSQL = "Select distinct a.MatrixID,MatrixNbr+'-'+Descr as D " +
                "From Matrix a, MatrixDetail b " +
                "Where a.MatrixID=b.MatrixID And a.SubjectID=" + PubFuncs.ToGuid(PublicVars.SubParentID);
            cboLoad.DataSource = DbConnect.Select(strSQL, DbConnect.CnMain);
            cboLoad.DisplayMember = "D";
            cboLoad.ValueMember = "MatrixID";
        }

        private void optMental_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void SaveGroupYN()
        {
            bool groupYN = false;
            foreach (DataGridViewRow row in grdMain.Rows)
            {
                for (int j = startCol; j < grdMain.ColumnCount; j++)
                {
                    // Any Tag that is not the boolean true, including null, saves as false.
                    groupYN = true.Equals(row.Cells[j].Tag);
                    DbConnect.ExecSql("Update MatrixDetail Set GroupYN=" + groupYN.ToString()
                        + " Where ClassID=" + PubFuncs.ToGuid(row.Cells["Column3"].Value) +
                        " And MatrixID=" + MatrixID + " And DiffID=" + (j - 3).ToString(), DbConnect.CnMain);
                }
            }
        }
        /// <summary>
        /// Writes every positive count as a fresh MatrixDetail row after deleting the old ones.
        /// Empty cells, which are DBNull after CellValidated, and zero cells are skipped. The
        /// stored total comes from txtSum. SaveGroupYN runs last because it updates the rows
        /// inserted here.
        /// </summary>
        private void SaveMatrix()
        {
            DbConnect.ExecSql("Delete From MatrixDetail Where MatrixID=" + MatrixID??"", DbConnect.CnMain);
            DataTable source = (DataTable)grdMain.DataSource;
            string strSQL, guid;
            foreach (DataRow row in source.Rows)
            {
                foreach (string col in colList)
                {
                    if (string.IsNullOrEmpty(row[col].ToString())) continue;
                    if ((int)row[col] <= 0) continue;
                    // The shared VALUES prefix is MatrixID, ClassID, Num and a Type of 0. Each
                    // case then appends the ids decoded from the column name after its leading
                    // "c".
                    guid = MatrixID + "," + PubFuncs.ToGuid(row["ClassID"])
                        + "," + row[col].ToString() + ",0";
                    switch (m_Type)
                    {
                        case 0:
                            strSQL = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type)VALUES("
                        + guid + ")";
                            break;
                        case 2:
                            strSQL = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,MentalID)VALUES("
                        + guid + ",'" + col.Substring(1) + "')";
                            break;
                        case 1:
                            strSQL = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,DiffID)VALUES("
                        + guid + "," + col.Substring(1) + ")";
                            break;
                        case 3:
                            strSQL = "Insert Into MatrixDetail(MatrixID,ClassID,Num,Type,MentalID,DiffID)"
                        + "VALUES(" + guid + ",'" + col.Substring(1, col.Length / 2) + "'," + col.Substring(1 + col.Length / 2) + ")";
                            break;
                        default:
                            strSQL = "";
                            break;
                    }
                    DbConnect.ExecSql(strSQL, DbConnect.CnMain);
                }
            }
            //Update matrix sum
            DbConnect.ExecSql("Update Matrix Set NoOfQuestions=" + txtSum.Text + " Where MatrixID=" + MatrixID, DbConnect.CnMain);
            SaveGroupYN();
        }

        protected override void RunCmdDefault()
        {
            SaveMatrix();

            DialogResult = DialogResult.Yes;
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            this.RunCmdDefault();
        }
        /// <summary>
        /// In plain mode this copies the counts of the picked matrix into the grid but keeps
        /// MatrixID, so saving writes them under the current matrix. In chosen mode it switches to
        /// the picked matrix and rebuilds everything.
        /// </summary>
        private void bnLoad_Click(object sender, EventArgs e)
        {
            if (cboLoad.SelectedIndex < 0) return;
            if (!IsChosen)
            {
                LoadMatrix((DataTable)grdMain.DataSource, PubFuncs.ToGuid(cboLoad.SelectedValue));
                grdMain_CellValidated(null, null);
                return;
            }
            MatrixID = PubFuncs.ToGuid(cboLoad.SelectedValue);
            LoadMatrixInfo();
        }
        /// <summary>
        /// Adds every cell named in colList. Cells blanked to DBNull fail the int cast, and the
        /// empty catch counts them as 0.
        /// </summary>
        public int CountQuest(DataGridView g)
        {
            int sum = 0;

            DataTable tb = (DataTable)g.DataSource;
            foreach (DataRow row in tb.Rows)
                for (int j = 0; j < colList.Length; j++)
                {
                    try
                    {
                        sum += (int)row[colList[j]];
                    }
                    catch 
                    {
                    }
                }
            return sum;
        }
        /// <summary>
        /// Also wired to CellEndEdit. A cell that holds 0 is shown empty afterwards. When the event
        /// args are null, only the total is updated.
        /// </summary>
        private void grdMain_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            int sum = CountQuest(grdMain);
            txtSum.Text =  sum.ToString();
            try
            {
                if (grdMain[e.ColumnIndex, e.RowIndex].Value.Equals(0))
                    grdMain[e.ColumnIndex, e.RowIndex].Value = DBNull.Value;
            }
            catch
            {}
        }

        /// <summary>
        /// Convert.ToUInt16 throws for text, negative numbers and values above 65535. Such input
        /// shows the message and keeps the editor open. Empty input passes.
        /// </summary>
        private void grdMain_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex<startCol) return;
                if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
                {
                    ushort n = Convert.ToUInt16(e.FormattedValue);
                }
            }
            catch
            {
                MsgBox.Show("Nhập vào số nguyên dương!");
                e.Cancel = true;
            }
        }

        private void grdMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is detached on every click, so it only appears after a right-click on a
            // count cell.
            grdMain.ContextMenuStrip = null;
            DataGridView.HitTestInfo ht = grdMain.HitTest(e.X, e.Y);

            if (e.Button != MouseButtons.Right) return;

            if (ht.Type == DataGridViewHitTestType.Cell && ht.ColumnIndex >= startCol)
            {
                CurrentCell = grdMain[ht.ColumnIndex, ht.RowIndex];
                CurrentCell.Selected = true;
                mnuGroupYN.Checked = (true.Equals(CurrentCell.Tag));
                grdMain.ContextMenuStrip = contextMenuStrip1;

            }
        }

        private void mnuGroupYN_CheckedChanged(object sender, EventArgs e)
        {
            if (CurrentCell != null) CurrentCell.Tag = mnuGroupYN.Checked;
        }

        /// <summary>
        /// The first query adds up each class's Num from this matrix into slot 0. The second query
        /// fills slots 1 to 5 with counts of non-group questions for each DiffID, limited to unused
        /// ones when chkFreeOnly is checked. Classes absent from the matrix are ignored.
        /// </summary>
        private void LoadQInfo()
        {
            int[] temparray;
            DataTable tb = DbConnect.Select("Select ClassID, num From MatrixDetail " +
                "Where MatrixID=" + MatrixID, DbConnect.CnMain);
            QInfo.Clear();
            foreach (DataRow row in tb.Rows)
            {
                if (!QInfo.ContainsKey(row["ClassID"])) QInfo.Add(row["ClassID"], new int[6]);
                temparray = (int[])QInfo[row["ClassID"]];
                temparray[0] += (int)row["num"];
            }
            string strSQL = "Select ClassID, DiffID, count(questionnbr) as num " +
                "From Question Where OSubjectID=" + 
                PublicVars.SubParentID + " And GroupYN<>true ";
            if (chkFreeOnly.Checked) strSQL += "And IIF(Used is null,0,Used)<=0 ";
            strSQL += "Group By ClassID,DiffID";
            tb = DbConnect.Select(strSQL, DbConnect.CnMain);
            foreach (DataRow row in tb.Rows)
            {
                if (QInfo.ContainsKey(row["ClassID"]))
                {
                    temparray = (int[])QInfo[row["ClassID"]];
                    temparray[Convert.ToInt16(row["DiffID"])] = (int)row["num"];
                }
            }
        }

        /// <summary>
        /// This is the average difficulty of the filled classes, weighted by count and doubled onto
        /// the slider's 1 to 11 scale. For example, 4, 3 and 3 questions at levels 1, 2 and 3 give
        /// 19/10=1.9, which becomes 3.8 and rounds to 4. With nothing filled it returns 6, the
        /// slider's middle. Rows missing a c1 to c5 column are skipped by the catch.
        /// </summary>
        private int CalcDiff()
        {
            double sum1 = 0;
            double sum2 = 0;
            DataTable tb = grdMain.DataSource as DataTable;

            foreach (DataRow row in tb.Rows)
            {
                try
                {
                    if ((int)row["SumRow"] > 0)
                    {
                        for (int i = 1; i <= 5; i++)
                        {
                            sum1 += (int)row["c" + i.ToString()] * i;
                            sum2 += (int)row["c" + i.ToString()];
                        }
                    }
                }
                catch
                {
                }
            }
            if (sum2 > 0) return Convert.ToInt32((sum1 / sum2) * 2);
            else return 6;
        }

        /// <summary>
        /// For each class it copies its QInfo counts into a scratch array, so the per-class method
        /// can consume them without altering QInfo. It then writes the resulting levels 1 to 5 into
        /// that class's grid row and shows the achieved difficulty on track2.
        /// </summary>
        private double SetMatrix(double diff)
        {
            int[] row = new int[6];
            double rs = 0; 
            
            DataTable grd = grdMain.DataSource as DataTable;
            foreach (Object k in QInfo.Keys)
            {
                (QInfo[k] as int[]).CopyTo(row, 0);
                rs += SetMatrix(diff, ref row);

                DataRow[] rows = grd.Select("ClassID=Convert('" + PubFuncs.ToGuid(k.ToString()) + "','System.Guid')");
                if (rows.Length>0)
                {
                    for (int i = 1; i <= 5; i++) rows[0]["c"+i.ToString()] = row[i];
                }
            }

            int eval = CalcDiff();
            track2.Value = eval;
            return eval;
        }

        /// <summary>
        /// Picks row[0] questions from the available counts row[1..5] and then replaces the
        /// caller's array through ref. Slot 0 keeps the target, and the method returns the average
        /// level. With diff 1 it fills from the easiest level upward. For example, target 10 with
        /// counts 4, 3, 5, 0, 0 gives 4, 3, 3, 0, 0 and returns 1.9. With 1.5 only half of level 1,
        /// rounded up, is taken first. With 4.5 and 5 or above, the same is mirrored from level 5
        /// down. If too few questions are available, the result sums to less than the target.
        /// </summary>
        private double SetMatrix(double diff, ref int[] row)
        {
            int[] newrow = new int[6];
            int i = 0;
            int rs;
            if (diff == 1)
            {
                newrow[1] = Math.Min(row[1], row[0]);
                for (i = 2; SumClass(newrow) < row[0] && i < 6; )
                {
                    newrow[i] += Math.Min(row[0] - SumClass(newrow), row[i++]);
                }
            }
            else if (diff == 1.5)
            {
                newrow[1] = Math.Min(row[1] / 2 + row[1] % 2, row[0]);
                for (i = 2; SumClass(newrow) < row[0] && i < 6; )
                {
                    newrow[i] += Math.Min(row[0] - SumClass(newrow), row[i++]);
                }
            }
            else if (diff == 4.5)
            {
                newrow[5] = Math.Min(row[5] / 2 + row[5] % 2, row[0]);
                for (i = 4; SumClass(newrow) < row[0] && i > 0; )
                {
                    newrow[i] += Math.Min(row[0] - SumClass(newrow), row[i--]);
                }
            }
            else if (diff >= 5d)
            {
                newrow[5] = Math.Min(row[5], row[0]);
                for (i = 4; SumClass(newrow) < row[0] && i > 0; )
                {
                    newrow[i] += Math.Min(row[0] - SumClass(newrow), row[i--]);
                }
            }
            else
            {
                // Every other diff spreads the questions evenly. First each level gets up to a
                // fifth of the target, then single questions are handed out in turn. For example,
                // target 7 with 3 available per level gives 1 each and then one more to levels 1
                // and 2, which is 2, 2, 1, 1, 1. The guard stops the round-robin when the levels
                // run out before the target is met.
                int rand = 0;
                for (i = 1; i <= 5; i++)
                {
                    rand = Math.Min(row[i], row[0] / 5);
                    newrow[i] += rand;
                    row[i] = Math.Max(0, row[i] - rand);
                }
                int guard = 1000;
                for (i = 1; SumClass(newrow) < row[0] && i <= 5 && guard-- > 0; i = (i % 5) + 1)
                {
                    rand = Math.Min(1, row[i]);
                    newrow[i] += rand;
                    row[i] = Math.Max(0, row[i] - rand);
                }
            }
            rs = 0;
            for (i = 1; i < 6; i++)
            {
                rs += i * newrow[i];
            }

            newrow[0] = row[0];
            row = newrow;
            return (double)rs / (double)newrow[0];
        }

        private int SumClass(int[] row)
        {
            int sum = 0;
            for (int i = 1; i <= 5; i++) sum += row[i];
            return sum;
            
        }
        /// <summary>
        /// Maps the slider's 1 to 11 onto diff 0.5 to 5.5 in halves. Values 2, 3 and 9 select the
        /// 1, 1.5 and 4.5 branches, values 10 and 11 select the hardest-first branch, and the rest
        /// select the even spread.
        /// </summary>
        private void track1_ValueChanged(object sender, EventArgs e)
        {
            double val = track1.Value / (2.0f);

            SetMatrix(val);
        }

        /// <summary>
        /// Availability is reloaded first because the free-only filter changes which questions
        /// LoadQInfo counts.
        /// </summary>
        private void chkFreeOnly_CheckedChanged(object sender, EventArgs e)
        {
            LoadQInfo();
            SetMatrix(track1.Value / (2.0f));
        }

        public DataTable MatrixData
        {
            get
            {
                DataTable rs = new DataTable();
                return rs;
            }
        }

        /// <summary>
        /// Turning the option on redistributes at the slider's level. Turning it off clears levels
        /// 1 to 5 and locks the slider.
        /// </summary>
        private void optDiff_CheckedChanged(object sender, EventArgs e)
        {
            if (optDiff.Checked)
            {
                SetMatrix(track1.Value / (2.0f));
            }
            else
            {
                DataTable grd = grdMain.DataSource as DataTable;
                foreach (DataRow row in grd.Rows)
                {
                    for (int i = 1; i <= 5; i++) 
                        row["c"+i.ToString()] = 0;
                }
            }
            track1.Enabled = optDiff.Checked;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with Column1, Column2, Column3 (hidden ClassID) and SumRow at indices 0
        /// to 3, which startCol counts from. It wires the grid, menu, slider and checkbox events to
        /// the handlers above. Both sliders start at 6.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MatrixDetail));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtPaperID = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtPaperDescr = new PmtSoft.Windows.Forms.PmtTextBox();
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.cboLoad = new PmtSoft.Windows.Forms.PmtComboBox();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SumRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pmtLabel4 = new PmtSoft.Windows.Forms.PmtLabel();
            this.txtSum = new PmtSoft.Windows.Forms.PmtLabel();
            this.optDiff = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.optMental = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.bnLoad = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupYN = new System.Windows.Forms.ToolStripMenuItem();
            this.pmtLabel5 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel6 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pnlTrack = new PmtSoft.Windows.Forms.PmtPanel();
            this.track2 = new PmtSoft.Windows.Forms.PmtColorSlider();
            this.track1 = new PmtSoft.Windows.Forms.PmtColorSlider();
            this.chkFreeOnly = new PmtSoft.Windows.Forms.PmtCheckBox();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlTrack.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 497);
            this.LineLabel.Size = new System.Drawing.Size(875, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(827, 20);
            this.shadow.Text = "Chỉnh Sửa Ma Trận";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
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
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            this.images.Images.SetKeyName(33, "check.bmp");
            // 
            // bnOK1
            // 
            this.bnOK1.FlatAppearance.BorderSize = 0;
            this.bnOK1.Location = new System.Drawing.Point(650, 515);
            this.bnOK1.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(735, 515);
            this.bnExit1.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(837, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 554);
            this.stInfo.Size = new System.Drawing.Size(837, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 717;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(827, 20);
            this.lblTitle.Text = "Chỉnh Sửa Ma Trận";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(21, 36);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(61, 13);
            this.pmtLabel1.TabIndex = 3;
            this.pmtLabel1.Text = "Mã ma trận";
            // 
            // txtPaperID
            // 
            this.txtPaperID.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtPaperID.ForeColor = System.Drawing.Color.Navy;
            this.txtPaperID.Location = new System.Drawing.Point(97, 33);
            this.txtPaperID.Name = "txtPaperID";
            this.txtPaperID.Size = new System.Drawing.Size(84, 20);
            this.txtPaperID.TabIndex = 4;
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(187, 36);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(65, 13);
            this.pmtLabel2.TabIndex = 5;
            this.pmtLabel2.Text = "Tên ma trận";
            // 
            // txtPaperDescr
            // 
            this.txtPaperDescr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtPaperDescr.ForeColor = System.Drawing.Color.Navy;
            this.txtPaperDescr.Location = new System.Drawing.Point(258, 33);
            this.txtPaperDescr.Name = "txtPaperDescr";
            this.txtPaperDescr.Size = new System.Drawing.Size(310, 20);
            this.txtPaperDescr.TabIndex = 6;
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(3, 86);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(72, 13);
            this.pmtLabel3.TabIndex = 11;
            this.pmtLabel3.Text = "Chọn ma trận";
            // 
            // cboLoad
            // 
            this.cboLoad.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cboLoad.ForeColor = System.Drawing.Color.Navy;
            this.cboLoad.FormattingEnabled = true;
            this.cboLoad.LimitToList = true;
            this.cboLoad.Location = new System.Drawing.Point(107, 82);
            this.cboLoad.Name = "cboLoad";
            this.cboLoad.Size = new System.Drawing.Size(196, 21);
            this.cboLoad.TabIndex = 12;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.SumRow});
            this.grdMain.Location = new System.Drawing.Point(24, 81);
            this.grdMain.MultiSelect = false;
            this.grdMain.Name = "grdMain";
            this.grdMain.RowHeadersWidth = 20;
            this.grdMain.Size = new System.Drawing.Size(783, 361);
            this.grdMain.TabIndex = 14;
            this.grdMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdMain_MouseDown);
            this.grdMain.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellValidated);
            // Mono raises CellValidated before the typed value is in the cell; CellEndEdit comes after it.
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellValidated);
            this.grdMain.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdMain_CellValidating);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "ClassNbr";
            this.Column1.HeaderText = "Mã ĐVKT";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 90;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "Descr";
            this.Column2.HeaderText = "Đơn vị Kiến thức";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 250;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "ClassID";
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Visible = false;
            // 
            // SumRow
            // 
            this.SumRow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.SumRow.DataPropertyName = "SumRow";
            this.SumRow.HeaderText = "Tổng";
            this.SumRow.Name = "SumRow";
            this.SumRow.ReadOnly = true;
            this.SumRow.Width = 59;
            // 
            // pmtLabel4
            // 
            this.pmtLabel4.AutoSize = true;
            this.pmtLabel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.pmtLabel4.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel4.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel4.Location = new System.Drawing.Point(20, 63);
            this.pmtLabel4.Name = "pmtLabel4";
            this.pmtLabel4.Size = new System.Drawing.Size(151, 13);
            this.pmtLabel4.TabIndex = 15;
            this.pmtLabel4.Text = "Tổng số câu hỏi trong ma trận";
            // 
            // txtSum
            // 
            this.txtSum.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.txtSum.FontShadow = System.Drawing.Color.Transparent;
            this.txtSum.ForeColor = System.Drawing.Color.Navy;
            this.txtSum.Location = new System.Drawing.Point(187, 63);
            this.txtSum.Name = "txtSum";
            this.txtSum.Size = new System.Drawing.Size(51, 13);
            this.txtSum.TabIndex = 16;
            this.txtSum.Text = "Mã đề thi";
            this.txtSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optDiff
            // 
            this.optDiff.AutoSize = true;
            this.optDiff.Checked = true;
            this.optDiff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optDiff.ForeColor = System.Drawing.Color.Navy;
            this.optDiff.Location = new System.Drawing.Point(451, 62);
            this.optDiff.Name = "optDiff";
            this.optDiff.Size = new System.Drawing.Size(117, 17);
            this.optDiff.TabIndex = 8;
            this.optDiff.Text = "Có xét theo độ khó";
            this.optDiff.UseVisualStyleBackColor = true;
            this.optDiff.CheckedChanged += new System.EventHandler(this.optDiff_CheckedChanged);
            // 
            // optMental
            // 
            this.optMental.AutoSize = true;
            this.optMental.Enabled = false;
            this.optMental.ForeColor = System.Drawing.Color.Navy;
            this.optMental.Location = new System.Drawing.Point(375, 94);
            this.optMental.Name = "optMental";
            this.optMental.Size = new System.Drawing.Size(130, 17);
            this.optMental.TabIndex = 7;
            this.optMental.Text = "Theo hình thức tư duy";
            this.optMental.UseVisualStyleBackColor = true;
            this.optMental.Visible = false;
            this.optMental.Click += new System.EventHandler(this.optMental_CheckedChanged);
            // 
            // bnLoad
            // 
            this.bnLoad.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.seDown;
            this.bnLoad.BackColor = System.Drawing.Color.Transparent;
            this.bnLoad.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnLoad.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnLoad.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnLoad.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnLoad.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnLoad.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnLoad.FadingSpeed = 35;
            this.bnLoad.FlatAppearance.BorderSize = 0;
            this.bnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnLoad.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnLoad.ForeColor = System.Drawing.Color.Navy;
            this.bnLoad.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.bnLoad.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.Left;
            this.bnLoad.ImageOffset = 0;
            this.bnLoad.IsPressed = false;
            this.bnLoad.KeepPress = false;
            this.bnLoad.Location = new System.Drawing.Point(309, 79);
            this.bnLoad.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnLoad.MenuPos = new System.Drawing.Point(0, 0);
            this.bnLoad.Name = "bnLoad";
            this.bnLoad.Radius = 4;
            this.bnLoad.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Auto;
            this.bnLoad.Size = new System.Drawing.Size(63, 26);
            this.bnLoad.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnLoad.SplitDistance = 0;
            this.bnLoad.TabIndex = 78;
            this.bnLoad.Text = "Tải";
            this.bnLoad.Title = "";
            this.bnLoad.UseVisualStyleBackColor = true;
            this.bnLoad.Click += new System.EventHandler(this.bnLoad_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupYN});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(165, 26);
            // 
            // mnuGroupYN
            // 
            this.mnuGroupYN.CheckOnClick = true;
            this.mnuGroupYN.Name = "mnuGroupYN";
            this.mnuGroupYN.Size = new System.Drawing.Size(164, 22);
            this.mnuGroupYN.Text = "Có câu hỏi nhóm";
            this.mnuGroupYN.CheckedChanged += new System.EventHandler(this.mnuGroupYN_CheckedChanged);
            // 
            // pmtLabel5
            // 
            this.pmtLabel5.AutoSize = true;
            this.pmtLabel5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel5.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel5.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel5.Location = new System.Drawing.Point(3, 34);
            this.pmtLabel5.Name = "pmtLabel5";
            this.pmtLabel5.Size = new System.Drawing.Size(67, 13);
            this.pmtLabel5.TabIndex = 80;
            this.pmtLabel5.Text = "Chọn độ khó";
            // 
            // pmtLabel6
            // 
            this.pmtLabel6.AutoSize = true;
            this.pmtLabel6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel6.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel6.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel6.Location = new System.Drawing.Point(354, 34);
            this.pmtLabel6.Name = "pmtLabel6";
            this.pmtLabel6.Size = new System.Drawing.Size(133, 13);
            this.pmtLabel6.TabIndex = 81;
            this.pmtLabel6.Text = "Độ khó thực tế từ ma trận";
            // 
            // pnlTrack
            // 
            this.pnlTrack.Controls.Add(this.track2);
            this.pnlTrack.Controls.Add(this.track1);
            this.pnlTrack.Controls.Add(this.pmtLabel5);
            this.pnlTrack.Controls.Add(this.pmtLabel6);
            this.pnlTrack.Controls.Add(this.cboLoad);
            this.pnlTrack.Controls.Add(this.pmtLabel3);
            this.pnlTrack.Controls.Add(this.bnLoad);
            this.pnlTrack.Location = new System.Drawing.Point(19, 433);
            this.pnlTrack.Name = "pnlTrack";
            this.pnlTrack.Size = new System.Drawing.Size(777, 118);
            this.pnlTrack.TabIndex = 83;
            // 
            // track2
            // 
            this.track2.BackColor = System.Drawing.Color.Transparent;
            this.track2.BarInnerColor = System.Drawing.Color.Silver;
            this.track2.BarOuterColor = System.Drawing.Color.Gainsboro;
            this.track2.BarPenColor = System.Drawing.Color.LimeGreen;
            this.track2.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.track2.ElapsedOuterColor = System.Drawing.Color.LawnGreen;
            this.track2.LargeChange = ((uint)(1u));
            this.track2.Location = new System.Drawing.Point(495, 28);
            this.track2.Maximum = 11;
            this.track2.Minimum = 1;
            this.track2.Name = "track2";
            this.track2.Size = new System.Drawing.Size(234, 25);
            this.track2.SmallChange = ((uint)(1u));
            this.track2.TabIndex = 86;
            this.track2.Text = "/";
            this.track2.ThumbInnerColor = System.Drawing.Color.DarkGray;
            this.track2.ThumbOuterColor = System.Drawing.Color.Gray;
            this.track2.ThumbPenColor = System.Drawing.Color.DimGray;
            this.track2.ThumbRoundRectSize = new System.Drawing.Size(2, 2);
            this.track2.ThumbSize = 10;
            this.track2.Value = 6;
            // 
            // track1
            // 
            this.track1.BackColor = System.Drawing.Color.Transparent;
            this.track1.BarInnerColor = System.Drawing.Color.Silver;
            this.track1.BarOuterColor = System.Drawing.Color.Gainsboro;
            this.track1.BarPenColor = System.Drawing.Color.LimeGreen;
            this.track1.BorderRoundRectSize = new System.Drawing.Size(8, 8);
            this.track1.ElapsedOuterColor = System.Drawing.Color.LawnGreen;
            this.track1.LargeChange = ((uint)(1u));
            this.track1.Location = new System.Drawing.Point(107, 28);
            this.track1.Maximum = 11;
            this.track1.Minimum = 1;
            this.track1.Name = "track1";
            this.track1.Size = new System.Drawing.Size(234, 25);
            this.track1.SmallChange = ((uint)(1u));
            this.track1.TabIndex = 85;
            this.track1.Text = "/";
            this.track1.ThumbInnerColor = System.Drawing.Color.DarkGray;
            this.track1.ThumbOuterColor = System.Drawing.Color.Gray;
            this.track1.ThumbPenColor = System.Drawing.Color.DimGray;
            this.track1.ThumbRoundRectSize = new System.Drawing.Size(2, 2);
            this.track1.ThumbSize = 10;
            this.track1.Value = 6;
            this.track1.ValueChanged += new System.EventHandler(this.track1_ValueChanged);
            // 
            // chkFreeOnly
            // 
            this.chkFreeOnly.AutoSize = true;
            this.chkFreeOnly.ForeColor = System.Drawing.Color.Navy;
            this.chkFreeOnly.Location = new System.Drawing.Point(258, 62);
            this.chkFreeOnly.Name = "chkFreeOnly";
            this.chkFreeOnly.Size = new System.Drawing.Size(177, 17);
            this.chkFreeOnly.TabIndex = 84;
            this.chkFreeOnly.Text = "Chỉ chọn những câu chưa ra đề";
            this.chkFreeOnly.UseVisualStyleBackColor = true;
            this.chkFreeOnly.CheckedChanged += new System.EventHandler(this.chkFreeOnly_CheckedChanged);
            // 
            // MatrixDetail
            // 
            this.AllowSizing = false;
            this.ClientSize = new System.Drawing.Size(837, 554);
            this.Controls.Add(this.chkFreeOnly);
            this.Controls.Add(this.txtSum);
            this.Controls.Add(this.pmtLabel4);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.optDiff);
            this.Controls.Add(this.optMental);
            this.Controls.Add(this.txtPaperDescr);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.txtPaperID);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.pnlTrack);
            this.Name = "MatrixDetail";
            this.Text = "RalvaLio v2008.09A - Chương Trình Trộn Đề Thi Trắc Nghiệm";
            this.Load += new System.EventHandler(this.MatrixDetail_Load);
            this.Controls.SetChildIndex(this.pnlTrack, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.txtPaperID, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.txtPaperDescr, 0);
            this.Controls.SetChildIndex(this.optMental, 0);
            this.Controls.SetChildIndex(this.optDiff, 0);
            this.Controls.SetChildIndex(this.grdMain, 0);
            this.Controls.SetChildIndex(this.pmtLabel4, 0);
            this.Controls.SetChildIndex(this.txtSum, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.chkFreeOnly, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlTrack.ResumeLayout(false);
            this.pnlTrack.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
