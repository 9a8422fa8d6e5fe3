// Replacement of the PmtSoft message box: a small modal form that returns the button the user pressed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public enum MsgBoxButton { OK, OKCancel, YesNo, YesNoCancel }

    public enum MsgBoxIcon { None, Information, Question, Warning, Error }

    public static class MsgBox
    {
        /// <summary>Title used when a caller gives none.</summary>
        public static string csTitle = "";

        public static DialogResult Show(string text) { return Show(text, csTitle, null, MsgBoxButton.OK, MsgBoxIcon.None); }
        public static DialogResult Show(string text, string title) { return Show(text, title, null, MsgBoxButton.OK, MsgBoxIcon.None); }
        public static DialogResult Show(string text, string title, IWin32Window owner) { return Show(text, title, owner, MsgBoxButton.OK, MsgBoxIcon.None); }
        public static DialogResult Show(string text, MsgBoxButton buttons) { return Show(text, csTitle, null, buttons, MsgBoxIcon.None); }
        public static DialogResult Show(string text, MsgBoxButton buttons, MsgBoxIcon icon) { return Show(text, csTitle, null, buttons, icon); }
        public static DialogResult Show(string text, string title, MsgBoxIcon icon) { return Show(text, title, null, MsgBoxButton.OK, icon); }
        public static DialogResult Show(string text, string title, MsgBoxButton buttons) { return Show(text, title, null, buttons, MsgBoxIcon.None); }
        public static DialogResult Show(string text, string title, MsgBoxButton buttons, MsgBoxIcon icon) { return Show(text, title, null, buttons, icon); }

        /// <summary>
        /// Shows the box modally. OK/Cancel answer Yes/No, as the callers compare them with Yes and No.
        /// </summary>
        public static DialogResult Show(string text, string title, IWin32Window owner, MsgBoxButton buttons, MsgBoxIcon icon)
        {
            using (MsgBoxForm f = new MsgBoxForm(text ?? "", title ?? "", buttons, icon))
            {
                if (owner == null) owner = Form.ActiveForm;
                return owner == null ? f.ShowDialog() : f.ShowDialog(owner);
            }
        }
    }

    public class MsgBoxForm : Form
    {
        private readonly DialogResult closed;

        public MsgBoxForm(string text, string title, MsgBoxButton buttons, MsgBoxIcon icon)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Font = new Font("Tahoma", 9F);
            AutoScaleMode = AutoScaleMode.None;

            Icon sys = icon == MsgBoxIcon.Information ? SystemIcons.Information : icon == MsgBoxIcon.Question ? SystemIcons.Question
                : icon == MsgBoxIcon.Warning ? SystemIcons.Warning : icon == MsgBoxIcon.Error ? SystemIcons.Error : null;
            int left = 12;
            if (sys != null)
            {
                Controls.Add(new PictureBox { Image = sys.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage });
                left = 56;
            }
            Size ts = TextRenderer.MeasureText(text, Font, new Size(420, 0), TextFormatFlags.WordBreak);
            Label lbl = new Label { Text = text, Location = new Point(left, 14), Size = new Size(ts.Width + 8, ts.Height + 4) };
            Controls.Add(lbl);

            string[] names; DialogResult[] results;
            switch (buttons)
            {
                case MsgBoxButton.OKCancel: names = new[] { "OK", "Hủy" }; results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MsgBoxButton.YesNo: names = new[] { "Có", "Không" }; results = new[] { DialogResult.Yes, DialogResult.No }; break;
                case MsgBoxButton.YesNoCancel: names = new[] { "Có", "Không", "Hủy" }; results = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
                default: names = new[] { "OK" }; results = new[] { DialogResult.OK }; break;
            }
            int top = Math.Max(lbl.Bottom, sys != null ? 44 : 0) + 14, bw = 80, gap = 8;
            int rowW = names.Length * bw + (names.Length - 1) * gap;
            int width = Math.Max(Math.Max(lbl.Right + 12, rowW + 24), 220);
            ClientSize = new Size(width, top + 38);
            for (int i = 0; i < names.Length; i++)
            {
                Button b = new Button { Text = names[i], DialogResult = results[i], Size = new Size(bw, 26), Location = new Point((width - rowW) / 2 + i * (bw + gap), top) };
                Controls.Add(b);
                if (i == 0) AcceptButton = b;
            }
            // Esc or the close box answer as the last button does (Cancel, No, or OK).
            CancelButton = (IButtonControl)Controls[Controls.Count - 1];
            closed = results[results.Length - 1];
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel || DialogResult == DialogResult.None) DialogResult = closed;
            base.OnFormClosing(e);
        }
    }
}
