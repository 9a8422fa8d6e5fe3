// Replacement of the PmtSoft colour slider: a horizontal track bar drawn with the given colours.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtColorSlider : Control
    {
        private int min, max = 100, val, thumbSize = 10;

        public event EventHandler ValueChanged;

        public PmtColorSlider()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            BarInnerColor = Color.Silver; BarOuterColor = Color.Gainsboro; BarPenColor = Color.Gray;
            ElapsedOuterColor = Color.LawnGreen;
            ThumbInnerColor = Color.DarkGray; ThumbOuterColor = Color.Gray; ThumbPenColor = Color.DimGray;
            BorderRoundRectSize = new Size(8, 8); ThumbRoundRectSize = new Size(2, 2);
            SmallChange = 1; LargeChange = 5;
            Size = new Size(200, 25);
        }

        public Color BarInnerColor { get; set; }
        public Color BarOuterColor { get; set; }
        public Color BarPenColor { get; set; }
        public Color ElapsedOuterColor { get; set; }
        public Color ThumbInnerColor { get; set; }
        public Color ThumbOuterColor { get; set; }
        public Color ThumbPenColor { get; set; }
        public Size BorderRoundRectSize { get; set; }
        public Size ThumbRoundRectSize { get; set; }
        public uint SmallChange { get; set; }
        public uint LargeChange { get; set; }

        public int ThumbSize { get { return thumbSize; } set { thumbSize = Math.Max(1, value); Invalidate(); } }
        public int Minimum { get { return min; } set { min = value; if (max < min) max = min; Value = val; Invalidate(); } }
        public int Maximum { get { return max; } set { max = value; if (min > max) min = max; Value = val; Invalidate(); } }

        public int Value
        {
            get { return val; }
            set
            {
                int v = Math.Max(min, Math.Min(max, value));
                if (v == val) return;
                val = v;
                Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        private Rectangle Track { get { return new Rectangle(thumbSize / 2 + 1, Height / 2 - 3, Math.Max(1, Width - thumbSize - 2), 6); } }

        private int XOf(int v) { Rectangle t = Track; return max == min ? t.Left : t.Left + (int)((long)(v - min) * t.Width / (max - min)); }

        private int ValueAt(int x) { Rectangle t = Track; return min + (int)Math.Round((double)(x - t.Left) * (max - min) / t.Width); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle t = Track;
            using (GraphicsPath p = Round(t, BorderRoundRectSize))
            {
                using (LinearGradientBrush b = new LinearGradientBrush(t, BarOuterColor, BarInnerColor, LinearGradientMode.Vertical)) g.FillPath(b, p);
                Rectangle el = new Rectangle(t.X, t.Y, XOf(val) - t.X, t.Height);
                if (el.Width > 0)
                    using (GraphicsPath pe = Round(el, BorderRoundRectSize))
                    using (LinearGradientBrush b = new LinearGradientBrush(t, ElapsedOuterColor, ControlPaint.Light(ElapsedOuterColor), LinearGradientMode.Vertical))
                        g.FillPath(b, pe);
                using (Pen pen = new Pen(BarPenColor)) g.DrawPath(pen, p);
            }
            Rectangle th = new Rectangle(XOf(val) - thumbSize / 2, 2, thumbSize, Height - 5);
            using (GraphicsPath p = Round(th, ThumbRoundRectSize))
            {
                using (LinearGradientBrush b = new LinearGradientBrush(th, ThumbOuterColor, ThumbInnerColor, LinearGradientMode.Horizontal)) g.FillPath(b, p);
                using (Pen pen = new Pen(ThumbPenColor)) g.DrawPath(pen, p);
            }
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, ClientRectangle);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button == MouseButtons.Left) { Capture = true; Value = ValueAt(e.X); }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Capture && e.Button == MouseButtons.Left) Value = ValueAt(e.X);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Capture = false; }

        protected override void OnMouseWheel(MouseEventArgs e) { base.OnMouseWheel(e); Value += Math.Sign(e.Delta) * (int)SmallChange; }

        protected override bool IsInputKey(Keys k) { return k == Keys.Left || k == Keys.Right || base.IsInputKey(k); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Left: case Keys.Down: Value -= (int)SmallChange; break;
                case Keys.Right: case Keys.Up: Value += (int)SmallChange; break;
                case Keys.PageDown: Value -= (int)LargeChange; break;
                case Keys.PageUp: Value += (int)LargeChange; break;
                case Keys.Home: Value = min; break;
                case Keys.End: Value = max; break;
            }
        }

        private static GraphicsPath Round(Rectangle r, Size corner)
        {
            GraphicsPath p = new GraphicsPath();
            int w = Math.Min(corner.Width, r.Width), h = Math.Min(corner.Height, r.Height);
            if (w <= 0 || h <= 0) { p.AddRectangle(r); return p; }
            p.AddArc(r.X, r.Y, w, h, 180, 90);
            p.AddArc(r.Right - w, r.Y, w, h, 270, 90);
            p.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
            p.AddArc(r.X, r.Bottom - h, w, h, 90, 90);
            p.CloseFigure();
            return p;
        }
    }
}
