/*
 * Lists every row of the Student table in a grid and changes students one at a time, through a
 * Student dialog and a context menu, or in bulk from a spreadsheet file. The three file-driven
 * actions share one pattern: pick a file with Vars.OpenFile, read it with ExternalData.ReadData,
 * and run one parameterized statement per row, counting successes in k. The student codes of rows
 * that affect no record or throw are written to Temp\log.txt, which is then opened. When k is
 * above zero the grid is rebuilt through LoadGrid. Single deletes go through
 * grdMain.DeleteSelected, and the grid's OnPmtGridDeleteRow handler removes the matching database
 * record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Data.OleDb;
using SelvaRa.Properties;

namespace SelvaRa.Online
{
    public class Students : FormBase
    {
        /// <summary>
        /// Bound to the Student table by LoadGrid; its four designer columns map to table fields
        /// through DataPropertyName.
        /// </summary>
        private PmtSoft.Windows.Forms.PmtDataGridView grdMain;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnImportOne;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnEdit;
        private ContextMenuStrip puMain;
        private ToolStripMenuItem mnuAdd;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuDel;
        protected PmtSoft.Windows.Forms.PmtMenuButton bnDelete;
        private IContainer components = null;
        /// <summary>
        /// Bound to StudentCode; its Name is the key used to read a row's code in the edit and
        /// delete handlers.
        /// </summary>
        private DataGridViewTextBoxColumn Code;
        private DataGridViewTextBoxColumn stName;
        private DataGridViewTextBoxColumn stBirth;
        private DataGridViewTextBoxColumn stClass;

        public Students()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Builds a fresh table on each call, so the selection is lost. AutoGenerateColumns is off,
        /// so only the four designer columns appear even though every field is selected. AllowEdit
        /// false on the default view blocks typing into the bound rows.
        /// </summary>
        private void LoadGrid()
        {
            DataTable tblMain = DbConnect.Select("Select * From Student", DbConnect.CnMain);
            tblMain.DefaultView.AllowEdit = false;
            grdMain.AutoGenerateColumns = false;
            grdMain.DataSource = tblMain;
        }        

        private void Students_Load(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// These buttons act on a file, not on the selection, so they only need the grid to hold at
        /// least one row.
        /// </summary>
        private void grdMain_SelectionChanged(object sender, EventArgs e)
        {
            bnDelete.Enabled = grdMain.Rows.Count > 0;
            bnEdit.Enabled = grdMain.Rows.Count > 0;
        }       
        
        private void bnImportOne_Click(object sender, EventArgs e)
        {
            // Columns are read by position, not by header: code, name, birthday, class.
            PmtSoft.Windows.Forms.MsgBox.Show("Chọn file theo cấu trúc: masv, tensv, ngaysinh, malop");
            string fExcel=Vars.OpenFile();
            // Counts inserted rows; this count alone decides the closing message and the reload.
            int k = 0;
            if (fExcel != "")
            {
                DataTable tblExcel =ExternalData.ReadData(fExcel);
                // A file with fewer than four columns is rejected before any insert; any extra
                // columns are ignored.
                if (tblExcel.Columns.Count < 4)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("File không đúng cấu trúc");
                    return;
                }
                StringBuilder strBld = new StringBuilder();
                foreach (DataRow r in tblExcel.Rows)
                {
                    try
                    {
                        // OleDb binds the ? markers by position, so parameter order must match the
                        // column list and the names play no part. The stored password is
                        // Password.HashPassword of the birthday cell's text. A return of zero
                        // counts as a failure.
                        if (DbConnect.ExecSql("Insert Into Student(StudentCode,StudentName,Birthday,ClassName,Pwd) Values(?,?,?,?,?)", DbConnect.CnMain, 
                           new OleDbParameter("code", r[0]), new OleDbParameter("name", r[1]), new OleDbParameter("birt", r[2]),
                           new OleDbParameter("class", r[3]), new OleDbParameter("pwd", Password.HashPassword(r[2].ToString()))) == 0)
                        {
                            strBld.AppendLine(r[0].ToString());
                        }
                        else k++;
                    }
                    catch
                    {
                        // A failing row is logged and the loop goes on. For example, 5 rows with 2
                        // rejected codes gives k = 3 and a log of 2 codes.
                        strBld.AppendLine(r[0].ToString());
                    }
                }
                string str = strBld.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    // The log is overwritten on each run (append false) and then opened with the
                    // file's associated program.
                    StreamWriter write = new StreamWriter(PublicVars.CurDir + @"\Temp\log.txt", false);
                    write.WriteLine(DateTime.Now.ToString() + "\t" + "Cac masv khong import duoc (do trung hoac ko hop le)!");
                    write.Write(str);
                    write.Close();
                    Process.Start(PublicVars.CurDir + @"\Temp\log.txt");
                }
                // The grid is reloaded only when at least one row succeeded; with k = 0 the user
                // sees only the log.
                if(k>0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Import thêm "+k.ToString()+" sinh viên");
                    LoadGrid();
                }
            }
        }

        private void mnuAdd_Click(object sender, EventArgs e)
        {
            // The dialog's Added value above zero is taken to mean it saved; otherwise the grid is
            // left as is.
            Student fr = new Student();            
            ShowForm(fr);
            if (fr.Added > 0)
            {
                LoadGrid();                
            }
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            Student fr = new Student();
            // Needs a selected row; puMain_Opening enables this item only when exactly one row is
            // selected.
            fr.StudentCode = grdMain.SelectedRows[0].Cells[Code.Name].Value.ToString();
            ShowForm(fr);
            if (fr.Added > 0)
            {
                // Copies the dialog's text boxes into the bound DataRow instead of reloading,
                // which keeps the current selection and scroll position.
                DataRow row = ((DataRowView)grdMain.SelectedRows[0].DataBoundItem).Row;
                row[stName.DataPropertyName] = fr.txtStName.Text;
                row[stBirth.DataPropertyName] = fr.txtBirth.Text;
                row[stClass.DataPropertyName] = fr.txtClass.Text;
            }
        }

        private void mnuDel_Click(object sender, EventArgs e)
        {
            if (PmtSoft.Windows.Forms.MsgBox.Show("Xóa sinh viên đang chọn?", PmtSoft.Windows.Forms.MsgBoxButton.YesNo, PmtSoft.Windows.Forms.MsgBoxIcon.Question) == DialogResult.Yes)
            {
                // Rows removed here reach the database only through the grid's OnPmtGridDeleteRow
                // handler.
                grdMain.DeleteSelected();
            }
        }        

        private void grdMain_OnPmtGridDeleteRow(DataGridViewRowEventArgs row)
        {
            // The returned count is ignored, so a code already missing from the table goes
            // unreported.
            DbConnect.ExecSql("Delete From Student Where StudentCode=?", DbConnect.CnMain,
                new OleDbParameter("1", row.Row.Cells[Code.Name].Value));
        }

        private void bnEdit_Click(object sender, EventArgs e)
        {
            // The same empty-grid guard is repeated in bnDelete_Click.
            if (grdMain.RowCount == 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Không có sinh viên trong danh sách!");
                return;
            }
            PmtSoft.Windows.Forms.MsgBox.Show("Chọn file theo cấu trúc: masv, tensv, ngaysinh, malop");
            string fExcel = Vars.OpenFile();
            int k = 0;
            if (fExcel != "")
            {
                DataTable tblExcel = ExternalData.ReadData(fExcel);
                if (tblExcel.Columns.Count < 4)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("File không đúng cấu trúc");
                    return;
                }
                StringBuilder strBld = new StringBuilder();
                foreach (DataRow r in tblExcel.Rows)
                {
                    try
                    {
                        // Parameters follow the ? order: name, birthday, class, then code for the
                        // WHERE clause. The password is not changed here.
                        if (DbConnect.ExecSql("Update Student Set StudentName=?,Birthday=?,ClassName=? Where StudentCode=?", DbConnect.CnMain,
                           new OleDbParameter("2", r[1]), new OleDbParameter("3", r[2]), new OleDbParameter("4", r[3]), new OleDbParameter("1", r[0])) == 0)
                        {
                            // A code not present in the table updates zero rows and is logged.
                            strBld.AppendLine(r[0].ToString());
                        }
                        else k++;
                    }
                    catch
                    {
                        strBld.AppendLine(r[0].ToString());
                    }
                }
                string str = strBld.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    StreamWriter write = new StreamWriter(PublicVars.CurDir + @"\Temp\log.txt", false);
                    write.WriteLine(DateTime.Now.ToString() + "\t" + "Cac masv khong sua duoc (do trung hoac ko hop le)!");
                    write.Write(str);
                    write.Close();
                    Process.Start(PublicVars.CurDir + @"\Temp\log.txt");
                }
                if (k > 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Đã sửa " + k.ToString() + " sinh viên");
                    LoadGrid();
                }
            }
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (grdMain.RowCount == 0)
            {
                PmtSoft.Windows.Forms.MsgBox.Show("Không có sinh viên trong danh sách!");
                return;
            }
            // Only the first column of the file is used.
            PmtSoft.Windows.Forms.MsgBox.Show("Chọn file theo cấu trúc: masv");
            string fExcel = Vars.OpenFile();
            int k = 0;
            if (fExcel != "")
            {
                DataTable tblExcel = ExternalData.ReadData(fExcel);
                if (tblExcel.Columns.Count < 1)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("File không đúng cấu trúc");
                    return;
                }
                StringBuilder strBld = new StringBuilder();
                foreach (DataRow r in tblExcel.Rows)
                {
                    try
                    {
                        // A code that appears twice in the file deletes a record the first time,
                        // affects zero rows the second time, and is logged.
                        if (DbConnect.ExecSql("Delete From Student Where StudentCode=?", DbConnect.CnMain, 
                           new OleDbParameter("1", r[0])) == 0)
                        {
                            strBld.AppendLine(r[0].ToString());
                        }
                        else k++;
                    }
                    catch
                    {
                        strBld.AppendLine(r[0].ToString());
                    }
                }
                string str = strBld.ToString();
                if (!string.IsNullOrEmpty(str))
                {
                    StreamWriter write = new StreamWriter(PublicVars.CurDir + @"\Temp\log.txt", false);
                    write.WriteLine(DateTime.Now.ToString() + "\t" + "Cac masv khong xoa duoc!");
                    write.Write(str);
                    write.Close();
                    Process.Start(PublicVars.CurDir + @"\Temp\log.txt");
                }
                if (k > 0)
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Xóa được " + k.ToString() + " sinh viên");
                    LoadGrid();
                }
            }
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key reuses the menu handler, so it asks for the same confirmation.
            if (e.KeyData == Keys.Delete)
            {
                if(grdMain.SelectedRows.Count>0)mnuDel_Click(null, null);
            }
        }

        private void bnExit1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void puMain_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Edit needs exactly one row because mnuEdit_Click reads only SelectedRows[0]; delete
            // accepts any selection.
            mnuDel.Enabled = grdMain.SelectedRows.Count > 0;
            mnuEdit.Enabled = grdMain.SelectedRows.Count == 1;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the grid and the context menu, so they are released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires every event handler used above. The grid uses full-row selection and blocks
        /// built-in row adding and deleting, so changes go through the menus and buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Students));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grdMain = new PmtSoft.Windows.Forms.PmtDataGridView(this.components);
            this.puMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDel = new System.Windows.Forms.ToolStripMenuItem();
            this.bnImportOne = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnEdit = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.bnDelete = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stBirth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.puMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 498);
            this.LineLabel.Size = new System.Drawing.Size(758, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(740, 20);
            this.shadow.Text = "Danh Sách Sinh Viên";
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
            this.bnOK1.Location = new System.Drawing.Point(556, 524);
            this.bnOK1.Visible = false;
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(641, 524);
            this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(750, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 572);
            this.stInfo.Size = new System.Drawing.Size(750, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(740, 20);
            this.lblTitle.Text = "Danh Sách Sinh Viên";
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdMain.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code,
            this.stName,
            this.stBirth,
            this.stClass});
            this.grdMain.ContextMenuStrip = this.puMain;
            this.grdMain.Location = new System.Drawing.Point(18, 42);
            this.grdMain.Name = "grdMain";
            this.grdMain.RowHeadersWidth = 5;
            this.grdMain.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdMain.Size = new System.Drawing.Size(707, 433);
            this.grdMain.TabIndex = 75;
            this.grdMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.OnPmtGridDeleteRow += new PmtSoft.Windows.Forms.PmtDataGridView.DeleteRowHandler(this.grdMain_OnPmtGridDeleteRow);
            this.grdMain.SelectionChanged += new System.EventHandler(this.grdMain_SelectionChanged);
            // 
            // puMain
            // 
            this.puMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdd,
            this.mnuEdit,
            this.mnuDel});
            this.puMain.Name = "puMain";
            this.puMain.Size = new System.Drawing.Size(156, 70);
            this.puMain.Opening += new System.ComponentModel.CancelEventHandler(this.puMain_Opening);
            // 
            // mnuAdd
            // 
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Size = new System.Drawing.Size(155, 22);
            this.mnuAdd.Text = "Thêm sinh viên";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(155, 22);
            this.mnuEdit.Text = "Sửa sinh viên";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuDel
            // 
            this.mnuDel.Name = "mnuDel";
            this.mnuDel.Size = new System.Drawing.Size(155, 22);
            this.mnuDel.Text = "Xóa";
            this.mnuDel.Click += new System.EventHandler(this.mnuDel_Click);
            // 
            // bnImportOne
            // 
            this.bnImportOne.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnImportOne.BackColor = System.Drawing.Color.Transparent;
            this.bnImportOne.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnImportOne.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnImportOne.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnImportOne.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnImportOne.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnImportOne.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnImportOne.FadingSpeed = 35;
            this.bnImportOne.FlatAppearance.BorderSize = 0;
            this.bnImportOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnImportOne.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bnImportOne.ForeColor = System.Drawing.Color.Navy;
            this.bnImportOne.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnImportOne.Image = SelvaRa.Properties.Resources.dongy2;
            this.bnImportOne.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.textright;
            this.bnImportOne.ImageOffset = 0;
            this.bnImportOne.IsPressed = false;
            this.bnImportOne.KeepPress = false;
            this.bnImportOne.Location = new System.Drawing.Point(18, 524);
            this.bnImportOne.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnImportOne.MenuPos = new System.Drawing.Point(0, 0);
            this.bnImportOne.Name = "bnImportOne";
            this.bnImportOne.Radius = 4;
            this.bnImportOne.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.normal;
            this.bnImportOne.Size = new System.Drawing.Size(118, 26);
            this.bnImportOne.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnImportOne.SplitDistance = 0;
            this.bnImportOne.TabIndex = 78;
            this.bnImportOne.Text = "Import sinh viên";
            this.bnImportOne.Title = "";
            this.bnImportOne.UseVisualStyleBackColor = true;
            this.bnImportOne.Click += new System.EventHandler(this.bnImportOne_Click);
            // 
            // bnEdit
            // 
            this.bnEdit.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnEdit.BackColor = System.Drawing.Color.Transparent;
            this.bnEdit.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnEdit.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnEdit.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnEdit.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnEdit.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnEdit.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnEdit.FadingSpeed = 35;
            this.bnEdit.FlatAppearance.BorderSize = 0;
            this.bnEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnEdit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bnEdit.ForeColor = System.Drawing.Color.Navy;
            this.bnEdit.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnEdit.Image = SelvaRa.Properties.Resources.dongy2;
            this.bnEdit.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.textright;
            this.bnEdit.ImageOffset = 0;
            this.bnEdit.IsPressed = false;
            this.bnEdit.KeepPress = false;
            this.bnEdit.Location = new System.Drawing.Point(142, 524);
            this.bnEdit.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnEdit.MenuPos = new System.Drawing.Point(0, 0);
            this.bnEdit.Name = "bnEdit";
            this.bnEdit.Radius = 4;
            this.bnEdit.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.normal;
            this.bnEdit.Size = new System.Drawing.Size(122, 26);
            this.bnEdit.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnEdit.SplitDistance = 0;
            this.bnEdit.TabIndex = 79;
            this.bnEdit.Text = "Sửa theo file";
            this.bnEdit.Title = "";
            this.bnEdit.UseVisualStyleBackColor = true;
            this.bnEdit.Click += new System.EventHandler(this.bnEdit_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.none;
            this.bnDelete.BackColor = System.Drawing.Color.Transparent;
            this.bnDelete.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.bnDelete.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.bnDelete.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.bnDelete.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.bnDelete.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.bnDelete.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.bnDelete.FadingSpeed = 35;
            this.bnDelete.FlatAppearance.BorderSize = 0;
            this.bnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bnDelete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.bnDelete.ForeColor = System.Drawing.Color.Navy;
            this.bnDelete.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.none;
            this.bnDelete.Image = SelvaRa.Properties.Resources.dongy2;
            this.bnDelete.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.textright;
            this.bnDelete.ImageOffset = 0;
            this.bnDelete.IsPressed = false;
            this.bnDelete.KeepPress = false;
            this.bnDelete.Location = new System.Drawing.Point(270, 524);
            this.bnDelete.MaxImageSize = new System.Drawing.Point(0, 0);
            this.bnDelete.MenuPos = new System.Drawing.Point(0, 0);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Radius = 4;
            this.bnDelete.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.normal;
            this.bnDelete.Size = new System.Drawing.Size(122, 26);
            this.bnDelete.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.none;
            this.bnDelete.SplitDistance = 0;
            this.bnDelete.TabIndex = 81;
            this.bnDelete.Text = "Xóa theo file";
            this.bnDelete.Title = "";
            this.bnDelete.UseVisualStyleBackColor = true;
            this.bnDelete.Click += new System.EventHandler(this.bnDelete_Click);
            // 
            // Code
            // 
            this.Code.DataPropertyName = "StudentCode";
            this.Code.HeaderText = "Mã sinh viên";
            this.Code.Name = "Code";
            // 
            // stName
            // 
            this.stName.DataPropertyName = "StudentName";
            this.stName.HeaderText = "Họ và tên";
            this.stName.Name = "stName";
            this.stName.Width = 200;
            // 
            // stBirth
            // 
            this.stBirth.DataPropertyName = "Birthday";
            this.stBirth.HeaderText = "Ngày sinh";
            this.stBirth.Name = "stBirth";
            // 
            // stClass
            // 
            this.stClass.DataPropertyName = "ClassName";
            this.stClass.HeaderText = "Lớp";
            this.stClass.Name = "stClass";
            // 
            // Students
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 572);
            this.Controls.Add(this.bnEdit);
            this.Controls.Add(this.bnImportOne);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.bnDelete);
            this.Name = "Students";
            this.Text = "Students";
            this.Load += new System.EventHandler(this.Students_Load);
            this.Controls.SetChildIndex(this.bnDelete, 0);
            this.Controls.SetChildIndex(this.grdMain, 0);
            this.Controls.SetChildIndex(this.bnImportOne, 0);
            this.Controls.SetChildIndex(this.bnEdit, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.puMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
