/*
 * Edits the hoanvi rows of the paper in PublicVars.CurPaper in a resizable grid. Load binds made,
 * cauhoi, cautron and troncl1..5, and Import and the shuffle button call DbTools and reload on
 * success. OK deletes the paper's rows and inserts one row for each grid row that has a code.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The shuffle formula (hoanvi) of the current paper: for each code, where each question of
    /// the standard paper went (cautron) and the original answer shown at A..E (troncl1..5). It
    /// is edited in the list, imported from a file or copied from the shuffled versions.
    /// </summary>
    public class SwapDetail : FormBase
    {
        private DataGridView grid = new DataGridView();
        private Button bnImport = new Button();
        private Button bnSyn = new Button();

        public SwapDetail()
        {
            ClientSize = new Size(600, 450);
            panelHeader.Size = new Size(600, 20);
            lblTitle.Text = shadow.Text = "Công Thức Hoán Vị";
            Text = lblTitle.Text;
            grid.Bounds = new Rectangle(8, 28, 584, 320);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(grid);
            bnImport.Text = "Import";
            bnImport.Bounds = new Rectangle(8, 354, 90, 24);
            // DoImport(1) and SynSwap(false) write the rows themselves, and a true result triggers
            // the reload.
            bnImport.Click += delegate { if (DbTools.DoImport(1)) LoadData(); };
            bnSyn.Text = "Lấy từ đề hoán vị";
            bnSyn.Bounds = new Rectangle(104, 354, 130, 24);
            bnSyn.Click += delegate { if (DbTools.SynSwap(false)) LoadData(); };
            Controls.Add(bnImport);
            Controls.Add(bnSyn);
            LineLabel.Bounds = new Rectangle(0, 388, 600, 2);
            bnOK1.Location = new Point(434, 396);
            bnExit1.Location = new Point(515, 396);
            bnOK1.Click += delegate { RunCmdDefault(); };
            bnExit1.Click += delegate { Close(); };
            Load += delegate { LoadData(); };
        }

        private void LoadData()
        {
            // Two places rely on this column order: the header loop below and the insert in
            // RunCmdDefault both index columns by position.
            DataTable t = DbConnect.Select("Select made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5 From hoanvi Where mamon=? Order By made,cautron", new OleDbParameter("?", PublicVars.CurPaper));
            t.DefaultView.AllowNew = true;
            grid.DataSource = t;
            grid.Columns[0].HeaderText = "Mã đề";
            grid.Columns[1].HeaderText = "Câu gốc";
            grid.Columns[2].HeaderText = "Câu trộn";
            for (int i = 0; i < 5; i++)
                grid.Columns[3 + i].HeaderText = "ABCDE"[i].ToString();
        }

        protected override void RunCmdDefault()
        {
            grid.EndEdit();
            // Deleting before inserting makes the grid the whole stored formula, so rows removed
            // in the grid disappear.
            DbConnect.ExecSql("Delete * From hoanvi Where mamon=?", new OleDbParameter("?", PublicVars.CurPaper));
            // Rows without a code, such as the empty new row, are not stored.
            foreach (DataRow r in ((DataTable)grid.DataSource).Select("made is not null"))
            {
                OleDbParameter[] p = new OleDbParameter[9];
                p[0] = new OleDbParameter("?", PublicVars.CurPaper);
                for (int i = 0; i < 8; i++)
                    p[i + 1] = new OleDbParameter("?", i > 2 && r[i] is string ? ((string)r[i]).Trim().ToUpper() : r[i]);
                DbConnect.ExecSql("Insert Into hoanvi(mamon,made,cauhoi,cautron,troncl1,troncl2,troncl3,troncl4,troncl5) Values(?,?,?,?,?,?,?,?,?)", p);
            }
            DialogResult = DialogResult.Yes;
        }
    }
}
