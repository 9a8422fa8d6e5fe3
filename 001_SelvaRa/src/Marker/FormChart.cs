/*
 * Draws a bar chart of the current paper's marks on Load. One query counts the sheets per mark,
 * and each (mark, count) pair becomes a bar in a single series.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The score distribution of the current paper: how many sheets got each mark.
    /// </summary>
    public class FormChart : FormBase
    {
        private ZedGraphControl chart = new ZedGraphControl();

        public FormChart()
        {
            ClientSize = new Size(640, 480);
            panelHeader.Size = new Size(640, 20);
            lblTitle.Text = shadow.Text = "Biểu Đồ Phổ Điểm";
            Text = lblTitle.Text;
            chart.Bounds = new Rectangle(8, 28, 624, 386);
            chart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(chart);
            LineLabel.Bounds = new Rectangle(0, 420, 640, 2);
            bnOK1.Visible = false;
            bnExit1.Location = new Point(555, 428);
            bnExit1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bnExit1.Click += delegate { Close(); };
            AllowSizing = true;
            Load += new EventHandler(FormChart_Load);
        }

        private void FormChart_Load(object sender, EventArgs e)
        {
            // Rows with xoa below 0 or no mark are left out. Grouping and ordering by diem gives
            // one row per mark in ascending order; for example, 3 sheets at 7.5 give the point
            // (7.5, 3). This filters on PublicVars.CurPaper through mamon, not on the numeric
            // paper ID.
            DataTable t = DbConnect.Select("Select diem, Count(*) As n From vBaithi Where mamon=? And xoa>=0 And diem Is Not Null Group By diem Order By diem", new OleDbParameter("?", PublicVars.CurPaper));
            PointPairList points = new PointPairList();
            foreach (DataRow r in t.Rows)
                points.Add(Convert.ToDouble(r["diem"]), Convert.ToDouble(r["n"]));
            GraphPane pane = chart.GraphPane;
            pane.Title.Text = "Phổ điểm " + PublicVars.CurPaperDescr + " (" + PublicVars.CurPaper + ")";
            pane.XAxis.Title.Text = "Điểm";
            pane.YAxis.Title.Text = "Số bài";
            // Clearing first means a repeated load replaces the bars instead of adding a second
            // series.
            pane.CurveList.Clear();
            pane.AddBar("Số bài", points, Color.SteelBlue);
            // AxisChange recomputes the axis ranges from the new points, and Invalidate then
            // repaints the control.
            chart.AxisChange();
            chart.Invalidate();
        }
    }
}
