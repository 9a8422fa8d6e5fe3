using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// The heading of a column of QControls in EditorForm: the choice letters over their bubbles.
    /// </summary>
    public class QLabel : Label
    {
        public QLabel()
        {
            Size = new Size(QControl.NumberWidth + 5 * QControl.ChoiceWidth + 4, 14);
            ForeColor = Color.Navy;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int n = Math.Max(1, Math.Min(5, PublicVars.NoOfAnswers));
            for (int i = 0; i < n; i++)
                e.Graphics.DrawString("ABCDE"[i].ToString(), Font, Brushes.Navy, QControl.NumberWidth + 5 + i * QControl.ChoiceWidth, 0);
        }
    }
}
