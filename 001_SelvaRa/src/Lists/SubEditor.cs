/*
 * Edits one Subject row of the main database; the caller sets SubjectID for an existing subject or
 * leaves it empty for a new one. The checks run in the same order as in the unit editor: the
 * trimmed code must not be empty, no other subject may use the code, and the name must not be
 * empty. Each failed check focuses its field. An insert also writes the creation time and the
 * subject's default unit row, and afterwards SubjectID holds the new subject's ID.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using PmtSoft.Windows.Forms;

namespace SelvaRa.Lists
{
    /// <summary>
    /// Adds or edits (SubjectID set) a subject of the catalogue: a Subject row of System.dat. A new
    /// subject gets its default knowledge unit "00". A save is reported as DialogResult.Yes.
    /// </summary>
    public class SubEditor : FormBase
    {
        public string SubjectID = "";
        private TextBox txtNbr;
        private TextBox txtDescr;

        public SubEditor()
        {
            txtNbr = AddField("Mã môn học", 30, 120);
            txtDescr = AddField("Tên môn học", 56, 260);
            ClientSize = new Size(360, 130);
            panelHeader.Size = new Size(360, 20);
            LineLabel.Location = new Point(0, 88);
            LineLabel.Size = new Size(360, 2);
            bnOK1.Location = new Point(196, 98);
            bnExit1.Location = new Point(277, 98);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(SubEditor_Load);
        }

        /// <summary>
        /// Uses the same layout as the unit editor: the label sits at x 8, 3 pixels lower than the
        /// box, and the box at x 90.
        /// </summary>
        private TextBox AddField(string label, int top, int width)
        {
            Label lbl = new Label();
            lbl.Text = label;
            lbl.Location = new Point(8, top + 3);
            lbl.AutoSize = true;
            TextBox txt = new TextBox();
            txt.Location = new Point(90, top);
            txt.Width = width;
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        private void SubEditor_Load(object sender, EventArgs e)
        {
            lblTitle.Text = shadow.Text = SubjectID == "" ? "Thêm Môn Học" : "Sửa Môn Học";
            if (SubjectID == "") return;
            // Rows[0] is read without a check, so SubjectID must name an existing row.
            DataTable tb = DbConnect.Select("Select * From Subject Where SubjectID=?", DbConnect.CnMain, new OleDbParameter("@SubjectID", SubjectID));
            txtNbr.Text = tb.Rows[0]["SubjectNbr"].ToString();
            txtDescr.Text = tb.Rows[0]["Descr"].ToString();
        }

        protected override void RunCmdDefault()
        {
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text == "")
            {
                MsgBox.Show("Mã môn không rỗng!");
                txtNbr.Focus();
                return;
            }
            // A fresh GUID for a new subject matches no SubjectID, so any subject with this code
            // blocks the save; an edit leaves out its own row. Subject codes must be unique across
            // all subjects, whereas unit codes only need to be unique within their subject.
            if (DbConnect.Select("Select 1 From Subject Where SubjectNbr=? And SubjectID<>?", DbConnect.CnMain,
                new OleDbParameter("@SubjectNbr", txtNbr.Text), new OleDbParameter("@SubjectID", SubjectID == "" ? PubFuncs.GetNewGUID() : SubjectID)).Rows.Count > 0)
            {
                MsgBox.Show("Mã môn đã có rồi!");
                txtNbr.Focus();
                return;
            }
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên môn không rỗng!");
                txtDescr.Focus();
                return;
            }
            if (SubjectID != "")
                DbConnect.ExecSql("Update Subject Set SubjectNbr=?, Descr=? Where SubjectID=?", DbConnect.CnMain,
                    new OleDbParameter("@SubjectNbr", txtNbr.Text), new OleDbParameter("@Descr", txtDescr.Text.Trim()),
                    new OleDbParameter("@SubjectID", SubjectID));
            else
            {
                // Kept in SubjectID so the QClass insert below can link the default unit to it,
                // and so the caller can read the new ID after Yes.
                SubjectID = PubFuncs.GetNewGUID();
                DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, CrtdDate) Values (?,?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("@SubjectID", SubjectID), new OleDbParameter("@SubjectNbr", txtNbr.Text),
                    new OleDbParameter("@Descr", txtDescr.Text.Trim()), new OleDbParameter("@CrtdDate", DateTime.Now));
                // The default unit takes its ID from PublicVars.DefaultClass instead of a new
                // GUID, with code 00. Each new subject's default unit therefore gets whatever ID
                // DefaultClass holds.
                DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (?,'00','Mặc định',?)", DbConnect.CnMain,
                    new OleDbParameter("@ClassID", PublicVars.DefaultClass), new OleDbParameter("@SubjectID", SubjectID));
            }
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }
    }
}
