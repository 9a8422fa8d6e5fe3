using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// How MakeScore marks: with the key of the code read on each sheet (FitToPaperNbr), or
    /// with every code's key, keeping the best mark (for codes that may be mis-read).
    /// </summary>
    public class MarkOption : FormBase
    {
        private RadioButton radFit = new RadioButton();
        private RadioButton radAll = new RadioButton();

        public MarkOption()
        {
            ClientSize = new Size(360, 160);
            panelHeader.Size = new Size(360, 20);
            lblTitle.Text = shadow.Text = "Tùy Chọn Chấm Điểm";
            Text = lblTitle.Text;
            radFit.Text = "Chấm theo mã đề của bài làm";
            radFit.Bounds = new Rectangle(16, 36, 330, 22);
            radFit.Checked = true;
            radAll.Text = "Chấm với đáp án mọi mã đề, lấy điểm cao nhất";
            radAll.Bounds = new Rectangle(16, 64, 330, 22);
            radAll.Enabled = !DbTools.SkipSwapCheck;
            Controls.Add(radFit);
            Controls.Add(radAll);
            LineLabel.Bounds = new Rectangle(0, 98, 360, 2);
            bnOK1.Location = new Point(194, 106);
            bnExit1.Location = new Point(275, 106);
            bnOK1.Click += delegate { DialogResult = DialogResult.Yes; };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
        }

        public bool FitToPaperNbr
        {
            get { return radFit.Checked; }
        }
    }
}
