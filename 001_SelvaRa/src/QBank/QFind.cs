/*
 * Asks for a question number, whole or in part, which the caller reads from txtQNbr after a
 * DialogResult.Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.QBank
{
    /// <summary>
    /// Asks for a question number (or part of it) to find; confirmed as DialogResult.Yes.
    /// </summary>
    public class QFind : FormBase
    {
        public TextBox txtQNbr;

        public QFind()
        {
            Label lbl = new Label();
            lbl.Text = "Số câu hỏi";
            lbl.Location = new Point(8, 33);
            lbl.AutoSize = true;
            txtQNbr = new TextBox();
            txtQNbr.Location = new Point(90, 30);
            txtQNbr.Width = 150;
            Controls.Add(lbl);
            Controls.Add(txtQNbr);
            ClientSize = new Size(260, 100);
            panelHeader.Size = new Size(260, 20);
            lblTitle.Text = shadow.Text = "Tìm Câu Hỏi";
            LineLabel.Location = new Point(0, 62);
            LineLabel.Size = new Size(260, 2);
            bnOK1.Location = new Point(96, 70);
            bnExit1.Location = new Point(177, 70);
            AcceptButton = bnOK1;
            // Blank or whitespace-only input leaves the dialog open. Enter triggers this through
            // AcceptButton.
            bnOK1.Click += delegate { if (txtQNbr.Text.Trim() != "") { DialogResult = DialogResult.Yes; Close(); } };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
        }
    }
}
