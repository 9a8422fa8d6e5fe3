/*
 * Chooses which subjects of an exam are given online, using a SubjectList filled from the exam's
 * connection cnn. On OK with MarkInline set, each chosen subject must pass CheckData.Subject; the
 * first failure returns without saving. Otherwise every Double2 flag is cleared and then set to 1
 * for the subjects in the right tree. The form then closes cnn.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Online
{
    // Danh sách môn thi online của kỳ thi: môn chọn (cây phải) có Subject.Double2=1 trong Data.dat của kỳ thi
    public class Subjects : FormBase
    {
        /// <summary>
        /// Passed to CheckData.Subject when the chosen subjects are checked.
        /// </summary>
        public object ExamID;
        public bool MarkInline;
        public OleDbConnection cnn;
        private SelvaRa.Shared.SubjectList lstSubject;

        public Subjects()
        {
            InitializeComponent();
        }

        private void Subjects_Load(object sender, EventArgs e)
        {
            // The list reads from cnn, so the caller must assign it before showing the form.
            lstSubject.cnn = cnn;
            lstSubject.LoadList();
        }

        protected override void RunCmdDefault()
        {
            // Xem điểm ngay khi thi xong: các môn phải có thang điểm
            if (MarkInline)
                foreach (Node nd in lstSubject.tvMain.DataNodes)
                    if (!CheckData.Subject(ExamID, nd.Id, DbConnect.ReadField("Subject", "SubjectID", nd.Id, "SubjectNbr", cnn))) return;
            // Clearing every flag first makes subjects moved back to the left lose their online
            // mark.
            DbConnect.ExecSql("Update Subject Set Double2=0", cnn);
            foreach (Node nd in lstSubject.tvMain.DataNodes)
                DbConnect.ExecSql("Update Subject Set Double2=1 Where SubjectID=?", cnn, new OleDbParameter("1", nd.Id));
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
            this.lstSubject = new SelvaRa.Shared.SubjectList();
            this.shadow.ForeColor = Color.Blue;
            this.shadow.Size = new Size(440, 20);
            this.shadow.Text = "Danh Sách Môn Thi";
            this.lblTitle.Size = new Size(440, 20);
            this.lblTitle.Text = "Danh Sách Môn Thi";
            this.panelHeader.Size = new Size(450, 20);
            PmtLabel lbl = new PmtLabel();
            lbl.AutoSize = true;
            lbl.ForeColor = Color.Navy;
            lbl.Location = new Point(18, 28);
            lbl.Text = "Môn của kỳ thi (trái), môn thi online (phải): nhấp đúp để chuyển";
            this.lstSubject.Location = new Point(18, 48);
            this.lstSubject.Size = new Size(414, 300);
            this.LineLabel.Location = new Point(0, 360);
            this.LineLabel.Size = new Size(450, 2);
            this.bnOK1.Location = new Point(276, 370);
            this.bnOK1.Click += new EventHandler(this.bnOK1_Click);
            this.bnExit1.Location = new Point(356, 370);
            this.bnExit1.Click += new EventHandler(this.bnExit1_Click);
            this.Controls.Add(lbl);
            this.Controls.Add(this.lstSubject);
            this.ClientSize = new Size(450, 420);
            this.Text = "Môn thi";
            this.Load += new EventHandler(this.Subjects_Load);
        }
    }
}
