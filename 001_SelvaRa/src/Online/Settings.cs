/*
 * Chooses which exam from the Exam table is active in the Setting table, along with its start and
 * end times and a result mode, and opens forms that work on that exam's own data file. Load fills
 * the combo with exams behind a leading Guid.Empty row, creates the Setting row if there is none,
 * and restores the saved values. Only then is Loaded set, so the selection handler ignores the
 * values set during load. A later change of exam must pass CheckData.SwapPaper, or the selection
 * reverts to OldExam. OK writes the Setting row, and the two menu buttons use GetConnection to
 * hand a Jet connection to Subjects or StudentSubject.
 */
using System;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;
using System.Data.OleDb;
using System.Data;

namespace SelvaRa.Online
{
    public class Settings : SelvaRa.FormBase
    {
        private PmtSoft.Windows.Forms.PmtDateTimePicker dpStart;
        private PmtSoft.Windows.Forms.PmtDateTimePicker dpEnd;
        private PmtSoft.Windows.Forms.PmtComboBox cboExam;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel2;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel3;
        protected PmtSoft.Windows.Forms.PmtMenuButton pmtMenuButton1;
        protected PmtSoft.Windows.Forms.PmtMenuButton pmtMenuButton2;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox pmtGroupBox1;
        private PmtRadioButton rad3;
        private PmtRadioButton rad1;
        private PmtRadioButton rad2;
        /// <summary>
        /// Starts as a boxed Guid.Empty, the same value as the combo's first row, so Equals works
        /// against either an empty or a saved id.
        /// </summary>
        private object OldExam = Guid.Empty;
        public Settings()
        {
            InitializeComponent();
        }
        private void Settings_Load(object sender, System.EventArgs e)
        {
            DataTable dt = DbConnect.Select("Select * From Exam Order By ExamNbr", DbConnect.CnMain);
            // Puts the exam number, padded to 15 characters, in front of each description; the
            // combo uses Courier New, so the descriptions line up. For example, "HK1" becomes
            // "HK1" plus 12 spaces, then the description.
            foreach (DataRow dr in dt.Rows) dr["Descr"] = dr["ExamNbr"].ToString().PadRight(15, ' ') + dr["Descr"].ToString();
            DataRow dr2 = dt.NewRow();
            // This extra row sits at index 0 with an empty id and stands for online being off;
            // every index test below relies on it.
            dr2["ExamID"] = Guid.Empty;
            dr2["Descr"] = "(Tắt online)";
            dt.Rows.InsertAt(dr2, 0);
            cboExam.DataSource = dt;
            cboExam.DisplayMember = "Descr";
            cboExam.ValueMember = "ExamID";
            dt = DbConnect.Select("Select * From Setting", DbConnect.CnMain);
            // Only the first Setting row is ever read; when the table is empty, a row with an
            // empty exam is created so later updates have a row to change.
            if (dt.Rows.Count == 0)
            {
                DbConnect.ExecSql("Insert Into Setting(ExamID) Values(" + PubFuncs.ToGuid(Guid.Empty) + ")", DbConnect.CnMain);
                cboExam.SelectedIndex = 0;
            }
            else
            {
                // Loaded is still false here, so this assignment does not run SwapPaper.
                OldExam = cboExam.SelectedValue = dt.Rows[0]["ExamID"];
                // Times and mode are restored only for a real exam. ViewResult 1 checks rad2 and 2
                // checks rad3; any other value leaves rad1, which the designer checks.
                if (cboExam.SelectedIndex > 0)
                {
                    dpStart.Value = Convert.ToDateTime(dt.Rows[0]["StartTime"]);
                    dpEnd.Value = Convert.ToDateTime(dt.Rows[0]["EndTime"]);
                    rad2.Checked = (dt.Rows[0]["ViewResult"].ToString() == "1");
                    rad3.Checked = (dt.Rows[0]["ViewResult"].ToString() == "2");
                }
            }
            Loaded = true;
        }

        private void bnOK1_Click(System.Object sender, System.EventArgs e)
        {
            RunCmdDefault();
        }
        protected override void RunCmdDefault()
        {
            // Index 0 writes only the empty id and Control, leaving the stored times and mode as
            // they were.
            if (cboExam.SelectedIndex != 0)
            {
                // The end must be strictly after the start; equal times are rejected too.
                if (!(dpEnd.Value.CompareTo(dpStart.Value) > 0))
                {
                    MsgBox.Show("Giờ kết thúc phải lớn hơn!");
                    dpEnd.Focus();
                    return;
                }
                // Maps the radio buttons to the stored code the same way Load reads it back: rad1
                // is 0, rad2 is 1 and rad3 is 2.
                int vr = 0;
                if (rad2.Checked) vr = 1;
                if (rad3.Checked) vr = 2;
                // The update has no WHERE clause, so it sets the values on every Setting row,
                // which Load expects to be a single row.
                if (DbConnect.ExecSql("Update Setting Set ExamID=?, StartTime=?, EndTime=?, ViewResult=?, Control=?", DbConnect.CnMain, new OleDbParameter("id", cboExam.SelectedValue), new OleDbParameter("start", dpStart.Value), new OleDbParameter("end", dpEnd.Value), new OleDbParameter("1", vr), new OleDbParameter("2", true)) > 0)
                {
                }
            }
            else
            {
                DbConnect.ExecSql("Update Setting Set ExamID=?, Control=?", DbConnect.CnMain, new OleDbParameter("id", cboExam.SelectedValue), new OleDbParameter("2", true));
                Close();
            }
            Close();
        }
        /// <summary>
        /// Finds the selected exam's row by converting the id string back to a Guid inside a
        /// DataTable.Select filter. It then builds a path of the form DataDir\ExamNbr\Data.dat and
        /// opens the connection once as a test. The finally block closes it, so callers receive a
        /// closed connection, or null on any failure.
        /// </summary>
        private OleDbConnection GetConnection()
        {
            DataTable dt = (DataTable)cboExam.DataSource;
            DataRow[] rows = dt.Select("ExamID=CONVERT('" + cboExam.SelectedValue.ToString() + "','System.Guid')");
            if (rows == null || rows.Length == 0)
            {
                MsgBox.Show("Lỗi!");
                Close();
            }
            else
            {
                string constr = "PROVIDER=Microsoft.Jet.OLEDB.4.0;Data Source=";
                OleDbConnection c = new OleDbConnection(constr + PublicVars.DataDir + @"\" + rows[0]["ExamNbr"].ToString() + @"\Data.dat");
                try
                {
                    if (c.State != ConnectionState.Open) c.Open();
                }
                catch
                {
                    MsgBox.Show("Lỗi nối kết kỳ thi!");
                    return null;
                }
                finally
                {
                    c.Close();
                }
                return c;
            }
            return null;
        }
        private void bnExit1_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }
        private void pmtMenuButton1_Click(object sender, EventArgs e)
        {
            // Index 0 is the "online off" row and has no exam number, so no data file can be built
            // for it.
            if (cboExam.SelectedIndex <= 0)
            {
                MsgBox.Show("Chưa chọn kỳ thi!");
                cboExam.Focus();
                return;
            }
            oleDbConnection = GetConnection();
            if (oleDbConnection != null)
            {
                SelvaRa.Online.Subjects f = new SelvaRa.Online.Subjects();
                f.ExamID = cboExam.SelectedValue;
                // The Subjects form gets MarkInline true only when the first result mode, rad1, is
                // chosen.
                f.MarkInline = rad1.Checked;
                f.cnn = oleDbConnection;
                ShowForm(f);
            }
        }
        private void pmtMenuButton2_Click(object sender, EventArgs e)
        {
            if (cboExam.SelectedIndex <= 0)
            {
                MsgBox.Show("Chưa chọn kỳ thi!");
                cboExam.Focus();
                return;
            }
            oleDbConnection = GetConnection();
            if (oleDbConnection != null)
            {
                SelvaRa.Online.StudentSubject f = new SelvaRa.Online.StudentSubject();
                f.cnn = oleDbConnection;
                ShowForm(f);
            }
        }
        private void cboExam_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores events raised while Load is filling and setting the combo.
            if (!Loaded) return;
            if (cboExam.SelectedIndex > 0)
            {
                // OldExam holds the saved exam or the last one that SwapPaper accepted. When
                // SwapPaper refuses, the combo is set back to it, which raises this handler again
                // with an equal value and stops there.
                if (!cboExam.SelectedValue.Equals(OldExam))
                {
                    // SwapPaper decides whether the new exam may replace the current one.
                    if (!CheckData.SwapPaper(cboExam.SelectedValue))
                        cboExam.SelectedValue = OldExam;
                    else OldExam = cboExam.SelectedValue;
                }
            }
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container before the base form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.dpStart = new PmtSoft.Windows.Forms.PmtDateTimePicker();
            this.dpEnd = new PmtSoft.Windows.Forms.PmtDateTimePicker();
            this.cboExam = new PmtSoft.Windows.Forms.PmtComboBox();
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel2 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel3 = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtMenuButton1 = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.pmtMenuButton2 = new PmtSoft.Windows.Forms.PmtMenuButton();
            this.pmtGroupBox1 = new System.Windows.Forms.GroupBox();
            this.rad2 = new PmtSoft.Windows.Forms.PmtRadioButton();
            this.rad3 = new PmtSoft.Windows.Forms.PmtRadioButton();
            this.rad1 = new PmtSoft.Windows.Forms.PmtRadioButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.pmtGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LineLabel
            // 
            this.LineLabel.Location = new System.Drawing.Point(-1, 299);
            this.LineLabel.Size = new System.Drawing.Size(541, 2);
            // 
            // shadow
            // 
            this.shadow.ForeColor = System.Drawing.Color.Blue;
            this.shadow.Size = new System.Drawing.Size(525, 20);
            this.shadow.Text = "Chuẩn Bị Kỳ Thi";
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
            this.bnOK1.Location = new System.Drawing.Point(359, 323);
            this.bnOK1.Click += new System.EventHandler(this.bnOK1_Click);
            // 
            // bnExit1
            // 
            this.bnExit1.FlatAppearance.BorderSize = 0;
            this.bnExit1.Location = new System.Drawing.Point(444, 323);
            this.bnExit1.Click += new System.EventHandler(this.bnExit1_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(535, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 370);
            this.stInfo.Size = new System.Drawing.Size(535, 0);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(525, 20);
            this.lblTitle.Text = "Chuẩn Bị Kỳ Thi";
            // 
            // dpStart
            // 
            this.dpStart.CalendarForeColor = System.Drawing.Color.Navy;
            this.dpStart.CalendarTitleForeColor = System.Drawing.Color.Navy;
            this.dpStart.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStart.Location = new System.Drawing.Point(160, 93);
            this.dpStart.Name = "dpStart";
            this.dpStart.ShowUpDown = true;
            this.dpStart.Size = new System.Drawing.Size(126, 21);
            this.dpStart.TabIndex = 75;
            // 
            // dpEnd
            // 
            this.dpEnd.CalendarForeColor = System.Drawing.Color.Navy;
            this.dpEnd.CalendarTitleForeColor = System.Drawing.Color.Navy;
            this.dpEnd.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEnd.Location = new System.Drawing.Point(160, 138);
            this.dpEnd.Name = "dpEnd";
            this.dpEnd.ShowUpDown = true;
            this.dpEnd.Size = new System.Drawing.Size(126, 21);
            this.dpEnd.TabIndex = 76;
            // 
            // cboExam
            // 
            this.cboExam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExam.Font = new System.Drawing.Font("Courier New", 10F);
            this.cboExam.ForeColor = System.Drawing.Color.Navy;
            this.cboExam.FormattingEnabled = true;
            this.cboExam.LimitToList = true;
            this.cboExam.Location = new System.Drawing.Point(160, 58);
            this.cboExam.Name = "cboExam";
            this.cboExam.Size = new System.Drawing.Size(310, 24);
            this.cboExam.TabIndex = 77;
            this.cboExam.SelectedIndexChanged += new System.EventHandler(this.cboExam_SelectedIndexChanged);
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(53, 61);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(44, 14);
            this.pmtLabel1.TabIndex = 78;
            this.pmtLabel1.Text = "Học kỳ";
            // 
            // pmtLabel2
            // 
            this.pmtLabel2.AutoSize = true;
            this.pmtLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel2.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel2.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel2.Location = new System.Drawing.Point(53, 98);
            this.pmtLabel2.Name = "pmtLabel2";
            this.pmtLabel2.Size = new System.Drawing.Size(100, 14);
            this.pmtLabel2.TabIndex = 79;
            this.pmtLabel2.Text = "Ngày giờ bắt đầu";
            // 
            // pmtLabel3
            // 
            this.pmtLabel3.AutoSize = true;
            this.pmtLabel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtLabel3.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel3.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel3.Location = new System.Drawing.Point(53, 143);
            this.pmtLabel3.Name = "pmtLabel3";
            this.pmtLabel3.Size = new System.Drawing.Size(105, 14);
            this.pmtLabel3.TabIndex = 80;
            this.pmtLabel3.Text = "Ngày giờ kết thúc";
            // 
            // pmtMenuButton1
            // 
            this.pmtMenuButton1.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.pmtMenuButton1.BackColor = System.Drawing.Color.Transparent;
            this.pmtMenuButton1.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.pmtMenuButton1.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.pmtMenuButton1.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.pmtMenuButton1.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.pmtMenuButton1.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.pmtMenuButton1.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.pmtMenuButton1.FadingSpeed = 35;
            this.pmtMenuButton1.FlatAppearance.BorderSize = 0;
            this.pmtMenuButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pmtMenuButton1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtMenuButton1.ForeColor = System.Drawing.Color.Navy;
            this.pmtMenuButton1.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.pmtMenuButton1.Image = global::SelvaRa.Properties.Resources.dongy2;
            this.pmtMenuButton1.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.MiddleLeft;
            this.pmtMenuButton1.ImageOffset = 0;
            this.pmtMenuButton1.IsPressed = false;
            this.pmtMenuButton1.KeepPress = false;
            this.pmtMenuButton1.Location = new System.Drawing.Point(56, 244);
            this.pmtMenuButton1.MaxImageSize = new System.Drawing.Point(0, 0);
            this.pmtMenuButton1.MenuPos = new System.Drawing.Point(0, 0);
            this.pmtMenuButton1.Name = "pmtMenuButton1";
            this.pmtMenuButton1.Radius = 4;
            this.pmtMenuButton1.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Once;
            this.pmtMenuButton1.Size = new System.Drawing.Size(120, 26);
            this.pmtMenuButton1.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.pmtMenuButton1.SplitDistance = 0;
            this.pmtMenuButton1.TabIndex = 81;
            this.pmtMenuButton1.Text = "Danh sách môn thi";
            this.pmtMenuButton1.Title = "";
            this.pmtMenuButton1.UseVisualStyleBackColor = true;
            this.pmtMenuButton1.Click += new System.EventHandler(this.pmtMenuButton1_Click);
            // 
            // pmtMenuButton2
            // 
            this.pmtMenuButton2.Arrow = PmtSoft.Windows.Forms.PmtMenuButton.e_arrow.None;
            this.pmtMenuButton2.BackColor = System.Drawing.Color.Transparent;
            this.pmtMenuButton2.ColorBase = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(209)))), ((int)(((byte)(240)))));
            this.pmtMenuButton2.ColorBaseStroke = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.pmtMenuButton2.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(214)))), ((int)(((byte)(78)))));
            this.pmtMenuButton2.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(177)))), ((int)(((byte)(118)))));
            this.pmtMenuButton2.ColorPress = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.pmtMenuButton2.ColorPressStroke = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.pmtMenuButton2.FadingSpeed = 35;
            this.pmtMenuButton2.FlatAppearance.BorderSize = 0;
            this.pmtMenuButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pmtMenuButton2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtMenuButton2.ForeColor = System.Drawing.Color.Navy;
            this.pmtMenuButton2.GroupPos = PmtSoft.Windows.Forms.PmtMenuButton.e_groupPos.None;
            this.pmtMenuButton2.Image = global::SelvaRa.Properties.Resources.dongy2;
            this.pmtMenuButton2.ImageLocation = PmtSoft.Windows.Forms.PmtMenuButton.e_imagelocation.MiddleLeft;
            this.pmtMenuButton2.ImageOffset = 0;
            this.pmtMenuButton2.IsPressed = false;
            this.pmtMenuButton2.KeepPress = false;
            this.pmtMenuButton2.Location = new System.Drawing.Point(189, 244);
            this.pmtMenuButton2.MaxImageSize = new System.Drawing.Point(0, 0);
            this.pmtMenuButton2.MenuPos = new System.Drawing.Point(0, 0);
            this.pmtMenuButton2.Name = "pmtMenuButton2";
            this.pmtMenuButton2.Radius = 4;
            this.pmtMenuButton2.ShowBase = PmtSoft.Windows.Forms.PmtMenuButton.e_showbase.Once;
            this.pmtMenuButton2.Size = new System.Drawing.Size(120, 26);
            this.pmtMenuButton2.SplitButton = PmtSoft.Windows.Forms.PmtMenuButton.e_splitbutton.None;
            this.pmtMenuButton2.SplitDistance = 0;
            this.pmtMenuButton2.TabIndex = 82;
            this.pmtMenuButton2.Text = "Danh sách dự thi";
            this.pmtMenuButton2.Title = "";
            this.pmtMenuButton2.UseVisualStyleBackColor = true;
            this.pmtMenuButton2.Click += new System.EventHandler(this.pmtMenuButton2_Click);
            // 
            // pmtGroupBox1
            // 
            this.pmtGroupBox1.Controls.Add(this.rad2);
            this.pmtGroupBox1.Controls.Add(this.rad3);
            this.pmtGroupBox1.Controls.Add(this.rad1);
            this.pmtGroupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pmtGroupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.pmtGroupBox1.Location = new System.Drawing.Point(56, 176);
            this.pmtGroupBox1.Name = "pmtGroupBox1";
            this.pmtGroupBox1.Size = new System.Drawing.Size(414, 54);
            this.pmtGroupBox1.TabIndex = 83;
            this.pmtGroupBox1.TabStop = false;
            this.pmtGroupBox1.Text = "Xử lý kết quả";
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad2.Location = new System.Drawing.Point(133, 25);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(97, 18);
            this.rad2.TabIndex = 2;
            this.rad2.Text = "Xem số đúng";
            this.rad2.UseVisualStyleBackColor = true;
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad3.Location = new System.Drawing.Point(251, 25);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(157, 18);
            this.rad3.TabIndex = 1;
            this.rad3.Text = "Logout để thi môn khác";
            this.rad3.UseVisualStyleBackColor = true;
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Checked = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rad1.Location = new System.Drawing.Point(12, 25);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(79, 18);
            this.rad1.TabIndex = 0;
            this.rad1.TabStop = true;
            this.rad1.Text = "Xem điểm";
            this.rad1.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 370);
            this.Controls.Add(this.pmtMenuButton2);
            this.Controls.Add(this.pmtMenuButton1);
            this.Controls.Add(this.pmtLabel3);
            this.Controls.Add(this.pmtLabel2);
            this.Controls.Add(this.pmtLabel1);
            this.Controls.Add(this.cboExam);
            this.Controls.Add(this.pmtGroupBox1);
            this.Controls.Add(this.dpStart);
            this.Controls.Add(this.dpEnd);
            this.Name = "Settings";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.Settings_Load);
            this.Controls.SetChildIndex(this.dpEnd, 0);
            this.Controls.SetChildIndex(this.dpStart, 0);
            this.Controls.SetChildIndex(this.pmtGroupBox1, 0);
            this.Controls.SetChildIndex(this.cboExam, 0);
            this.Controls.SetChildIndex(this.pmtLabel1, 0);
            this.Controls.SetChildIndex(this.pmtLabel2, 0);
            this.Controls.SetChildIndex(this.pmtLabel3, 0);
            this.Controls.SetChildIndex(this.pmtMenuButton1, 0);
            this.Controls.SetChildIndex(this.pmtMenuButton2, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.pmtGroupBox1.ResumeLayout(false);
            this.pmtGroupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
