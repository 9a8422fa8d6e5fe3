/*
 * Builds a fixed-size confirmation dialog in code on the FormBase layout: a question label sits
 * above the base's line and buttons. OK sets DialogResult.Yes before closing. Exit closes without
 * setting a result, so the caller sees something other than Yes and goes on only for Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// Confirms the approval of the selected papers; a confirmation is DialogResult.Yes.
    /// </summary>
    public class ApprovedForm : FormBase
    {
        public ApprovedForm()
        {
            Label lblAsk = new Label();
            lblAsk.Text = "Duyệt các đề thi đã chọn?";
            lblAsk.Location = new Point(8, 36);
            lblAsk.AutoSize = true;
            Controls.Add(lblAsk);
            ClientSize = new Size(260, 120);
            panelHeader.Size = new Size(260, 20);
            lblTitle.Text = shadow.Text = "Duyệt đề thi";
            LineLabel.Location = new Point(0, 66);
            LineLabel.Size = new Size(260, 2);
            bnOK1.Location = new Point(96, 74);
            bnExit1.Location = new Point(177, 74);
            bnOK1.Click += delegate { DialogResult = DialogResult.Yes; Close(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
        }
    }
}
