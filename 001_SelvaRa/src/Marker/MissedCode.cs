/*
 * Edits the gap ranges of candidate numbers for the paper in PublicVars.CurPaper, stored as ttlo
 * rows flagged thieu. Load binds those rows to an editable grid. OK checks every filled row, and
 * only if all are valid does it replace the paper's flagged rows with the grid's rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The gaps in the candidate numbers of the current paper (ttlo rows with thieu): numbers
    /// from sbdmin to sbdmax that no candidate has, which TaskList flags as wrong.
    /// </summary>
    public class MissedCode : FormBase
    {
        private DataGridView grid = new DataGridView();

        public MissedCode()
        {
            ClientSize = new Size(300, 350);
            panelHeader.Size = new Size(300, 20);
            lblTitle.Text = shadow.Text = "Số Báo Danh Không Liên Tục";
            Text = lblTitle.Text;
            grid.Bounds = new Rectangle(8, 28, 284, 250);
            Controls.Add(grid);
            LineLabel.Bounds = new Rectangle(0, 288, 300, 2);
            bnOK1.Location = new Point(134, 296);
            bnExit1.Location = new Point(215, 296);
            bnOK1.Click += delegate { RunCmdDefault(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(MissedCode_Load);
        }

        private void MissedCode_Load(object sender, EventArgs e)
        {
            // Only the thieu rows are loaded and later deleted, so other ttlo rows of the paper
            // are left alone.
            DataTable t = DbConnect.Select("Select sbdmin, sbdmax From ttlo Where mamon=? And thieu=true Order By sbdmin", new OleDbParameter("?", PublicVars.CurPaper));
            t.DefaultView.AllowNew = true;
            grid.DataSource = t;
            grid.Columns[0].HeaderText = "Từ số";
            grid.Columns[1].HeaderText = "Đến số";
        }

        protected override void RunCmdDefault()
        {
            grid.EndEdit();
            // Rows with both bounds empty, such as an untouched new row, are ignored.
            DataRow[] rows = ((DataTable)grid.DataSource).Select("sbdmin is not null Or sbdmax is not null");
            foreach (DataRow r in rows)
            {
                // A row needs both bounds, with sbdmin no greater than sbdmax. A row of 110–120
                // passes, while 120–110 or a row with only one bound stops the save before
                // anything is written.
                if (r["sbdmin"] == DBNull.Value || r["sbdmax"] == DBNull.Value || Convert.ToInt64(r["sbdmin"]) > Convert.ToInt64(r["sbdmax"]))
                {
                    PmtSoft.Windows.Forms.MsgBox.Show("Khoảng số báo danh không đúng!", PublicVars.msgTitle);
                    return;
                }
            }
            // The delete comes after validation, so a rejected list leaves the stored ranges
            // unchanged.
            DbConnect.ExecSql("Delete * From ttlo Where mamon=? And thieu=true", new OleDbParameter("?", PublicVars.CurPaper));
            foreach (DataRow r in rows)
                DbConnect.ExecSql("Insert Into ttlo(mamon,sbdmin,sbdmax,thieu) Values(?,?,?,true)", new OleDbParameter("?", PublicVars.CurPaper),
                    new OleDbParameter("?", r["sbdmin"]), new OleDbParameter("?", r["sbdmax"]));
            DialogResult = DialogResult.Yes;
        }
    }
}
