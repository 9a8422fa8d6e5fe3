/*
 * Adds or edits one row of the Student table on DbConnect.CnMain. The caller sets StudentCode
 * before showing the form. On Load, a non-empty code fills the boxes from the stored row and locks
 * the code box. RunCmdDefault checks the input, then either inserts a new student with a hashed
 * initial password or updates the name, birthday and class. It records ExecSql's result in Added
 * and closes with DialogResult.Yes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Online
{
    // Thêm (StudentCode rỗng) hoặc sửa một sinh viên; Added > 0 khi đã lưu
    public class Student : FormBase
    {
        /// <summary>
        /// Key of the student to edit; empty selects add mode, and it must be set before Load runs.
        /// </summary>
        public string StudentCode = "";
        /// <summary>
        /// Holds whatever ExecSql returned for the insert or update; it stays 0 when nothing was
        /// saved.
        /// </summary>
        public int Added = 0;
        public PmtTextBox txtCode;
        public PmtTextBox txtStName;
        public PmtTextBox txtBirth;
        public PmtTextBox txtClass;

        public Student()
        {
            InitializeComponent();
        }

        private void Student_Load(object sender, EventArgs e)
        {
            if (StudentCode == "") return;
            DataTable dt = DbConnect.Select("Select * From Student Where StudentCode=?", DbConnect.CnMain, new OleDbParameter("1", StudentCode));
            // When the code is not found the boxes stay empty, but StudentCode is still set, so
            // saving takes the Update branch.
            if (dt.Rows.Count == 0) return;
            txtCode.Text = StudentCode;
            // The update is keyed on StudentCode, not on the box, so the box is locked to keep the
            // two the same.
            txtCode.Enabled = false;
            txtStName.Text = dt.Rows[0]["StudentName"].ToString();
            txtBirth.Text = dt.Rows[0]["Birthday"].ToString();
            txtClass.Text = dt.Rows[0]["ClassName"].ToString();
        }

        protected override void RunCmdDefault()
        {
            string code = txtCode.Text.Trim();
            // Only code and name are required; birthday and class may be empty, and an empty
            // birthday then hashes to the initial password.
            if (code == "" || txtStName.Text.Trim() == "")
            {
                MsgBox.Show("Chưa nhập mã hoặc tên sinh viên!");
                (code == "" ? txtCode : txtStName).Focus();
                return;
            }
            if (StudentCode == "")
            {
                // The duplicate-code check runs only when adding; editing cannot change the code.
                if (PubFuncs.CheckNbrExist(code, "Student", "StudentCode", DbConnect.CnMain))
                {
                    MsgBox.Show("Mã sinh viên đã có!");
                    txtCode.Focus();
                    return;
                }
                // Mật khẩu ban đầu là ngày sinh, như khi import
                Added = DbConnect.ExecSql("Insert Into Student(StudentCode,StudentName,Birthday,ClassName,Pwd) Values(?,?,?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("code", code), new OleDbParameter("name", txtStName.Text.Trim()), new OleDbParameter("birt", txtBirth.Text.Trim()),
                    new OleDbParameter("class", txtClass.Text.Trim()), new OleDbParameter("pwd", Password.HashPassword(txtBirth.Text.Trim())));
            }
            else
            {
                // OleDb parameters bind by position, so their order must match the ? marks and the
                // names play no part; the password column is left as it is.
                Added = DbConnect.ExecSql("Update Student Set StudentName=?,Birthday=?,ClassName=? Where StudentCode=?", DbConnect.CnMain,
                    new OleDbParameter("2", txtStName.Text.Trim()), new OleDbParameter("3", txtBirth.Text.Trim()), new OleDbParameter("4", txtClass.Text.Trim()),
                    new OleDbParameter("1", StudentCode));
            }
            // Yes is returned even if the statement changed no row, so callers that need to know
            // can check Added.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Places a navy label 25px from the left and a 220px text box at x=120 on the same row,
        /// with the label 3px lower so their text lines up.
        /// </summary>
        private PmtTextBox AddField(string label, int y)
        {
            PmtLabel lbl = new PmtLabel();
            lbl.AutoSize = true;
            lbl.ForeColor = Color.Navy;
            lbl.Location = new Point(25, y + 3);
            lbl.Text = label;
            PmtTextBox txt = new PmtTextBox();
            txt.ForeColor = Color.Navy;
            txt.Location = new Point(120, y);
            txt.Size = new Size(220, 20);
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Fields are laid out 30px apart starting at y=40, above the separator line and the OK and
        /// Exit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(360, 20);
            this.shadow.Text = "Sinh Viên";
            this.lblTitle.Size = new Size(360, 20);
            this.lblTitle.Text = "Sinh Viên";
            this.panelHeader.Size = new Size(370, 20);
            this.txtCode = AddField("Mã sinh viên", 40);
            this.txtStName = AddField("Họ và tên", 70);
            this.txtBirth = AddField("Ngày sinh", 100);
            this.txtClass = AddField("Lớp", 130);
            this.LineLabel.Location = new Point(0, 165);
            this.LineLabel.Size = new Size(370, 2);
            this.bnOK1.Location = new Point(186, 175);
            this.bnOK1.Click += new EventHandler(this.bnOK1_Click);
            this.bnExit1.Location = new Point(266, 175);
            this.bnExit1.Click += new EventHandler(this.bnExit1_Click);
            this.ClientSize = new Size(370, 225);
            this.Text = "Sinh viên";
            this.Load += new EventHandler(this.Student_Load);
        }
    }
}
