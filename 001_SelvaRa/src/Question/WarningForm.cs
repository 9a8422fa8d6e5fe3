/*
 * Builds a fixed-size dialog with a read-only, vertically scrolling multi-line box for the
 * warnings, laid out above the base form's separator line and its two buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Question
{
    /// <summary>
    /// Shows the warnings the question parser gave for the questions just saved.
    /// </summary>
    public class WarningForm : FormBase
    {
        /// <summary>
        /// Public so the caller can fill in the warning text before showing the form.
        /// </summary>
        public TextBox txtWarning;

        public WarningForm()
        {
            txtWarning = new TextBox();
            txtWarning.Multiline = true;
            txtWarning.ReadOnly = true;
            txtWarning.ScrollBars = ScrollBars.Vertical;
            txtWarning.Location = new Point(8, 28);
            txtWarning.Size = new Size(384, 180);
            Controls.Add(txtWarning);
            ClientSize = new Size(400, 250);
            panelHeader.Size = new Size(400, 20);
            lblTitle.Text = shadow.Text = "Cảnh Báo Khi Lưu Câu Hỏi";
            LineLabel.Location = new Point(0, 214);
            LineLabel.Size = new Size(400, 2);
            bnOK1.Location = new Point(236, 222);
            bnExit1.Location = new Point(317, 222);
            // Only OK sets the result to Yes; the exit button just closes, so a caller using
            // ShowDialog sees Yes only after OK.
            bnOK1.Click += delegate { DialogResult = DialogResult.Yes; Close(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
        }
    }
}
