/*
 * Edits one QClass row of the main database for a given subject. The caller sets SubjID, and also
 * ClassID for an existing unit, before showing the window. Load fills both boxes from the row when
 * ClassID is set. OK trims and checks the code, checks it against the subject's other units,
 * checks the name, and then updates or inserts the row and closes with Yes. A failed check shows a
 * message, focuses the field and keeps the window open.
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
    /// Adds a knowledge unit to the subject SubjID, or edits the unit ClassID: a QClass row of
    /// System.dat. The code is unique within the subject. A save is reported as DialogResult.Yes.
    /// </summary>
    public class ClassEditor : FormBase
    {
        public string SubjID = "";
        public string ClassID = "";
        private TextBox txtNbr;
        private TextBox txtDescr;

        public ClassEditor()
        {
            txtNbr = AddField("Mã đơn vị", 30, 120);
            txtDescr = AddField("Tên đơn vị", 56, 260);
            ClientSize = new Size(360, 130);
            panelHeader.Size = new Size(360, 20);
            LineLabel.Location = new Point(0, 88);
            LineLabel.Size = new Size(360, 2);
            bnOK1.Location = new Point(196, 98);
            bnExit1.Location = new Point(277, 98);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(ClassEditor_Load);
        }

        /// <summary>
        /// Places a label at x 8 and a text box at x 90 on the same row, with the label 3 pixels
        /// lower so it lines up with the box's text; returns the box.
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

        private void ClassEditor_Load(object sender, EventArgs e)
        {
            lblTitle.Text = shadow.Text = ClassID == "" ? "Thêm Đơn Vị Kiến Thức" : "Sửa Đơn Vị Kiến Thức";
            if (ClassID == "") return;
            // The row is matched on both ClassID and SubjID, and Rows[0] is read without a check,
            // so that row must exist.
            DataTable tb = DbConnect.Select("Select * From QClass Where ClassID=? And SubjectID=?", DbConnect.CnMain, new OleDbParameter("@ClassID", ClassID), new OleDbParameter("@SubjectID", SubjID));
            txtNbr.Text = tb.Rows[0]["ClassNbr"].ToString();
            txtDescr.Text = tb.Rows[0]["Descr"].ToString();
        }

        protected override void RunCmdDefault()
        {
            // The trimmed code is written back to the box, so the duplicate check and the save use
            // the same value the user sees.
            txtNbr.Text = txtNbr.Text.Trim();
            if (txtNbr.Text == "")
            {
                MsgBox.Show("Mã đơn vị kiến thức không rỗng!");
                txtNbr.Focus();
                return;
            }
            // For a new unit, ClassID<> is compared with a fresh GUID that matches no row, so
            // every unit of the subject with this code counts; an edit leaves out its own row. For
            // example, code 02 already used by another unit of the same subject blocks the save.
            if (DbConnect.Select("Select 1 From QClass Where SubjectID=? And ClassNbr=? And ClassID<>?", DbConnect.CnMain,
                new OleDbParameter("@SubjectID", SubjID), new OleDbParameter("@ClassNbr", txtNbr.Text),
                new OleDbParameter("@ClassID", ClassID == "" ? PubFuncs.GetNewGUID() : ClassID)).Rows.Count > 0)
            {
                MsgBox.Show("Mã đơn vị kiến thức đã có rồi!");
                txtNbr.Focus();
                return;
            }
            if (txtDescr.Text.Trim() == "")
            {
                MsgBox.Show("Tên đơn vị kiến thức không rỗng!");
                txtDescr.Focus();
                return;
            }
            // The insert makes its own GUID and does not keep it in ClassID, so the caller cannot
            // read the new unit's ID from this window.
            if (ClassID != "")
                DbConnect.ExecSql("Update QClass Set ClassNbr=?, Descr=? Where ClassID=? And SubjectID=?", DbConnect.CnMain,
                    new OleDbParameter("@ClassNbr", txtNbr.Text), new OleDbParameter("@Descr", txtDescr.Text.Trim()),
                    new OleDbParameter("@ClassID", ClassID), new OleDbParameter("@SubjectID", SubjID));
            else
                DbConnect.ExecSql("Insert Into QClass (ClassID, ClassNbr, Descr, SubjectID) Values (?,?,?,?)", DbConnect.CnMain,
                    new OleDbParameter("@ClassID", PubFuncs.GetNewGUID()), new OleDbParameter("@ClassNbr", txtNbr.Text),
                    new OleDbParameter("@Descr", txtDescr.Text.Trim()), new OleDbParameter("@SubjectID", SubjID));
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }
    }
}
