/*
 * Maintains the dethi rows of the paper in PublicVars.CurPaper. LoadData binds them to a grid that
 * accepts new rows, and Import and the shuffle button call DbTools and reload the grid when they
 * report success. OK collects the distinct non-blank codes and replaces every stored row of the
 * paper with them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The valid paper codes (dethi) of the current paper: typed in the list, imported from a
    /// file or copied from the paper's shuffled versions. OK stores the list.
    /// </summary>
    public class MSwapList : FormBase
    {
        private DataGridView grid = new DataGridView();
        private Button bnImport = new Button();
        private Button bnSyn = new Button();

        public MSwapList()
        {
            ClientSize = new Size(300, 380);
            panelHeader.Size = new Size(300, 20);
            lblTitle.Text = shadow.Text = "Danh Sách Mã Đề Thi";
            Text = lblTitle.Text;
            grid.Bounds = new Rectangle(8, 28, 284, 250);
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            Controls.Add(grid);
            bnImport.Text = "Import";
            bnImport.Bounds = new Rectangle(8, 284, 90, 24);
            // DoImport(0) and SynSwapCode(false) write to the database themselves. A true result
            // means the grid must be reloaded to show the change.
            bnImport.Click += delegate { if (DbTools.DoImport(0)) LoadData(); };
            bnSyn.Text = "Lấy từ đề hoán vị";
            bnSyn.Bounds = new Rectangle(104, 284, 130, 24);
            bnSyn.Click += delegate { if (DbTools.SynSwapCode(false)) LoadData(); };
            Controls.Add(bnImport);
            Controls.Add(bnSyn);
            LineLabel.Bounds = new Rectangle(0, 318, 300, 2);
            bnOK1.Location = new Point(134, 326);
            bnExit1.Location = new Point(215, 326);
            bnOK1.Click += delegate { RunCmdDefault(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += delegate { LoadData(); };
        }

        private void LoadData()
        {
            DataTable t = DbConnect.Select("Select made From dethi Where mamon=? Order By made", new OleDbParameter("?", PublicVars.CurPaper));
            // Allowing new rows on the view gives the grid its blank row for typing new codes.
            t.DefaultView.AllowNew = true;
            grid.DataSource = t;
            grid.Columns[0].HeaderText = "Mã đề";
        }

        protected override void RunCmdDefault()
        {
            // Commits a cell still being edited, so its text is in the table before it is read.
            grid.EndEdit();
            List<string> codes = new List<string>();
            // Select() with no filter skips deleted rows. Codes are trimmed, blanks are dropped
            // and repeats are kept once in first-seen order, so " 101", "101" and "" store a
            // single 101.
            foreach (DataRow r in ((DataTable)grid.DataSource).Select())
                if (r["made"].ToString().Trim() != "" && !codes.Contains(r["made"].ToString().Trim()))
                    codes.Add(r["made"].ToString().Trim());
            // The paper's rows are deleted and then re-inserted, so codes removed in the grid are
            // gone after OK.
            DbConnect.ExecSql("Delete * From dethi Where mamon=?", new OleDbParameter("?", PublicVars.CurPaper));
            foreach (string c in codes)
                DbConnect.ExecSql("Insert Into dethi(mamon,made) Values(?,?)", new OleDbParameter("?", PublicVars.CurPaper), new OleDbParameter("?", c));
            DialogResult = DialogResult.Yes;
        }
    }
}
