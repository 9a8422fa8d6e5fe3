/*
 * Edits which students sit each online subject of an exam. The caller supplies cnn for the exam's
 * data. The combo lists the subjects flagged Double2=1 on that connection. All students come from
 * DbConnect.CnMain and are split between the left tree and the right tree, the latter holding the
 * rows of StudentSubject. Changing the subject saves the shown list under the previous subject
 * before loading the new one. OK saves the current list and closes cnn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Online
{
    // Danh sách dự thi từng môn thi online: sinh viên (System.dat) được chọn vào bảng StudentSubject của Data.dat kỳ thi
    public class StudentSubject : FormBase
    {
        /// <summary>
        /// Set by the caller before showing; only RunCmdDefault closes it.
        /// </summary>
        public OleDbConnection cnn;
        private PmtComboBox cboSubject;
        private SelvaRa.Shared.SubjectList lstStudent;
        /// <summary>
        /// Subject whose list the trees currently show; SaveStudents writes under it, so it must be
        /// updated only after saving.
        /// </summary>
        private object curSubject = null;

        public StudentSubject()
        {
            InitializeComponent();
        }

        private void StudentSubject_Load(object sender, EventArgs e)
        {
            // A missing Double2 counts as 0, so only subjects explicitly marked online are listed.
            DataTable dt = DbConnect.Select("Select * From Subject Where IIF(Double2 is null, 0, Double2)=1 Order By SubjectNbr", cnn);
            if (dt.Rows.Count == 0)
            {
                MsgBox.Show("Chưa chọn danh sách môn thi!");
                Close();
                return;
            }
            cboSubject.DisplayMember = "Descr";
            cboSubject.ValueMember = "SubjectID";
            cboSubject.DataSource = dt;
            // The handler is attached after DataSource is set, so the selection made by binding
            // does not trigger a save before curSubject exists.
            cboSubject.SelectedIndexChanged += new EventHandler(this.cboSubject_SelectedIndexChanged);
            LoadStudents();
        }

        // Trái: sinh viên chưa dự thi môn đang chọn; phải: danh sách dự thi
        private void LoadStudents()
        {
            curSubject = cboSubject.SelectedValue;
            // Stored codes are matched without regard to case.
            HashSet<string> sel = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow r in DbConnect.Select("Select StudentCode From StudentSubject Where SubjectID=?", cnn, new OleDbParameter("1", curSubject)).Rows)
                sel.Add(r[0].ToString());
            // The left tree is reached as the first control of Panel1 of SubjectList's first
            // child, a SplitContainer, so it depends on that layout.
            PmtTree tvLeft = (PmtTree)((SplitContainer)lstStudent.Controls[0]).Panel1.Controls[0];
            tvLeft.DataNodes.Clear();
            lstStudent.tvMain.DataNodes.Clear();
            // Each student lands in exactly one tree, in code order.
            foreach (DataRow r in DbConnect.Select("Select * From Student Order By StudentCode", DbConnect.CnMain).Rows)
            {
                TreeHelper.SubjectNode node = new TreeHelper.SubjectNode();
                node.Id = r["StudentCode"].ToString();
                node.Descr = node.Id + " - " + r["StudentName"];
                (sel.Contains(node.Id) ? lstStudent.tvMain : tvLeft).DataNodes.Add(node);
            }
        }

        private void SaveStudents()
        {
            // The whole list for the subject is replaced: all rows are deleted, then one row is
            // inserted per node in the right tree.
            DbConnect.ExecSql("Delete From StudentSubject Where SubjectID=?", cnn, new OleDbParameter("1", curSubject));
            foreach (Node nd in lstStudent.tvMain.DataNodes)
                DbConnect.ExecSql("Insert Into StudentSubject(SubjectID,StudentCode) Values(?,?)", cnn, new OleDbParameter("1", curSubject), new OleDbParameter("2", nd.Id));
        }

        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the subject already shown does nothing, so an unchanged list is not
            // rewritten.
            if (cboSubject.SelectedValue == null || cboSubject.SelectedValue.Equals(curSubject)) return;
            SaveStudents();
            LoadStudents();
        }

        protected override void RunCmdDefault()
        {
            if (curSubject != null) SaveStudents();
            cnn.Close();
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

        private void InitializeComponent()
        {
            this.cboSubject = new PmtComboBox();
            this.lstStudent = new SelvaRa.Shared.SubjectList();
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(440, 20);
            this.shadow.Text = "Danh Sách Dự Thi";
            this.lblTitle.Size = new Size(440, 20);
            this.lblTitle.Text = "Danh Sách Dự Thi";
            this.panelHeader.Size = new Size(450, 20);
            PmtLabel lbl = new PmtLabel();
            lbl.AutoSize = true;
            lbl.ForeColor = Color.Navy;
            lbl.Location = new Point(18, 33);
            lbl.Text = "Môn thi";
            this.cboSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSubject.Location = new Point(80, 30);
            this.cboSubject.Size = new Size(352, 21);
            this.lstStudent.Location = new Point(18, 60);
            this.lstStudent.Size = new Size(414, 300);
            this.LineLabel.Location = new Point(0, 372);
            this.LineLabel.Size = new Size(450, 2);
            this.bnOK1.Location = new Point(276, 382);
            this.bnOK1.Click += new EventHandler(this.bnOK1_Click);
            this.bnExit1.Location = new Point(356, 382);
            this.bnExit1.Click += new EventHandler(this.bnExit1_Click);
            this.Controls.Add(lbl);
            this.Controls.Add(this.cboSubject);
            this.Controls.Add(this.lstStudent);
            this.ClientSize = new Size(450, 432);
            this.Text = "Dự thi";
            this.Load += new EventHandler(this.StudentSubject_Load);
        }
    }
}
