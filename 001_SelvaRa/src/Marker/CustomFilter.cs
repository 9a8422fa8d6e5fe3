/*
 * Lets the user set the filter thresholds stored in the Subject row of the paper in
 * PublicVars.CurPaperID. Load reads cblank, cdouble and clogic into two spinners and a check box.
 * OK writes all three back and closes with DialogResult.Yes, while Exit closes without writing
 * anything.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The thresholds of TaskList's "Lọc" for the current paper: sheets with at least cblank
    /// blank or cdouble multiple answers, and with clogic the sheets with errors (candidate
    /// number, code, duplicate, both optional parts answered).
    /// </summary>
    public class CustomFilter : FormBase
    {
        private NumericUpDown nBlank = new NumericUpDown();
        private NumericUpDown nDouble = new NumericUpDown();
        private CheckBox chkLogic = new CheckBox();

        public CustomFilter()
        {
            ClientSize = new Size(360, 190);
            panelHeader.Size = new Size(360, 20);
            lblTitle.Text = shadow.Text = "Tham Số Lọc Bài Thi";
            Text = lblTitle.Text;
            AddRow("Số câu bỏ trống từ", nBlank, 36);
            AddRow("Số câu chọn nhiều từ", nDouble, 66);
            chkLogic.Text = "Lọc bài lỗi (SBD, mã đề, trùng SBD, chọn cả hai phần tự chọn)";
            chkLogic.Bounds = new Rectangle(16, 96, 330, 24);
            Controls.Add(chkLogic);
            LineLabel.Bounds = new Rectangle(0, 128, 360, 2);
            bnOK1.Location = new Point(194, 136);
            bnExit1.Location = new Point(275, 136);
            bnOK1.Click += delegate { RunCmdDefault(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(CustomFilter_Load);
        }

        /// <summary>
        /// Places a caption and its spinner on one row at the given top. The spinner takes 0 to
        /// 999, so a stored value above 999 cannot be shown and falls into the guarded read in
        /// Load.
        /// </summary>
        private void AddRow(string text, NumericUpDown n, int top)
        {
            Label l = new Label();
            l.Text = text;
            l.Bounds = new Rectangle(16, top + 2, 180, 20);
            n.Bounds = new Rectangle(200, top, 70, 20);
            n.Maximum = 999;
            Controls.Add(l);
            Controls.Add(n);
        }

        private void CustomFilter_Load(object sender, EventArgs e)
        {
            DataTable t = DbConnect.Select("Select cblank, cdouble, clogic From Subject Where SubjectID=?", new OleDbParameter("?", PublicVars.CurPaperID));
            // With no Subject row for the paper, the controls keep their defaults of 0, 0 and
            // unchecked.
            if (t.Rows.Count == 0) return;
            // Each read is guarded on its own. A null column or a value outside 0..999 makes
            // Convert or the Value setter throw, so that spinner stays at 0 while the next field
            // is still read.
            try { nBlank.Value = Convert.ToDecimal(t.Rows[0]["cblank"]); }
            catch { }
            try { nDouble.Value = Convert.ToDecimal(t.Rows[0]["cdouble"]); }
            catch { }
            // A stored true prints as "True", while null prints as an empty string and leaves the
            // box unchecked.
            chkLogic.Checked = t.Rows[0]["clogic"].ToString() == "True";
        }

        protected override void RunCmdDefault()
        {
            // OLE DB binds "?" by position, so the parameter order must match the column order in
            // the statement, with the paper ID last.
            DbConnect.ExecSql("Update Subject Set cblank=?, cdouble=?, clogic=? Where SubjectID=?", new OleDbParameter[] {
                new OleDbParameter("?", (int)nBlank.Value), new OleDbParameter("?", (int)nDouble.Value),
                new OleDbParameter("?", chkLogic.Checked), new OleDbParameter("?", PublicVars.CurPaperID) });
            // Yes closes the modal dialog and tells the caller that the thresholds were saved.
            DialogResult = DialogResult.Yes;
        }
    }
}
