// Replacement of the PmtSoft menu button: a flat, owner-drawn Button with a rounded coloured base,
// an image beside the text and an optional arrow.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtMenuButton : Button
    {
        // The enums hold the spellings of both library versions the code was written against.
        public enum e_arrow { None, none, ToDown, Bottom, bottom, seDown, ToRight, Left, Center }
        public enum e_groupPos { None, none, Default, alone, Left, left, gpStart }
        public enum e_imagelocation { Default, Left, left, MiddleLeft, textright, ilRight, None }
        public enum e_showbase { No, Yes, Auto, Image, NotPressed, Once, Over, normal, on, whenChecking, whenMouseOn, Style0, Style1 }
        public enum e_splitbutton { No, None, none, sbNone }

        private bool over, down, isPressed;
        private e_arrow arrow;
        private e_showbase showBase;
        private e_imagelocation imageLocation;
        private e_groupPos groupPos;
        private int radius = 4;

        public PmtMenuButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ColorBase = Color.FromArgb(186, 209, 240);
            ColorBaseStroke = Color.FromArgb(152, 187, 213);
            ColorOn = Color.FromArgb(255, 214, 78);
            ColorOnStroke = Color.FromArgb(196, 177, 118);
            ColorPress = Color.FromArgb(255, 128, 0);
            ColorPressStroke = Color.FromArgb(128, 64, 0);
            Title = "";
        }

        public Color ColorBase { get; set; }
        public Color ColorBaseStroke { get; set; }
        public Color ColorOn { get; set; }
        public Color ColorOnStroke { get; set; }
        public Color ColorPress { get; set; }
        public Color ColorPressStroke { get; set; }
        /// <summary>Hover fade speed of the original; the colour here changes at once.</summary>
        public int FadingSpeed { get; set; }
        public int ImageOffset { get; set; }
        /// <summary>Largest size an image is drawn at; (0, 0) draws it at its own size.</summary>
        public Point MaxImageSize { get; set; }
        public Point MenuPos { get; set; }
        public e_splitbutton SplitButton { get; set; }
        /// <summary>Width kept at the right for the arrow (12 when 0).</summary>
        public int SplitDistance { get; set; }
        public string Title { get; set; }
        /// <summary>When true, a click toggles IsPressed and the button stays down.</summary>
        public bool KeepPress { get; set; }

        public e_arrow Arrow { get { return arrow; } set { arrow = value; Invalidate(); } }
        public e_showbase ShowBase { get { return showBase; } set { showBase = value; Invalidate(); } }
        public e_imagelocation ImageLocation { get { return imageLocation; } set { imageLocation = value; Invalidate(); } }
        public e_groupPos GroupPos { get { return groupPos; } set { groupPos = value; Invalidate(); } }
        public int Radius { get { return radius; } set { radius = Math.Max(0, value); Invalidate(); } }
        public bool IsPressed { get { return isPressed; } set { isPressed = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { over = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { over = false; Invalidate(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { if (e.Button == MouseButtons.Left) { down = true; Invalidate(); } base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { down = false; Invalidate(); base.OnMouseUp(e); }

        protected override void OnClick(EventArgs e)
        {
            if (KeepPress) IsPressed = !IsPressed;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            bool pressed = (down && over) || isPressed;
            bool always = showBase == e_showbase.Yes || showBase == e_showbase.Auto || showBase == e_showbase.normal || showBase == e_showbase.on
                || showBase == e_showbase.NotPressed || showBase == e_showbase.Style0 || showBase == e_showbase.Style1;
            Color fill = Color.Empty, stroke = Color.Empty;
            if (Enabled && pressed) { fill = ColorPress; stroke = ColorPressStroke; }
            else if (Enabled && over) { fill = ColorOn; stroke = ColorOnStroke; }
            else if (always || showBase == e_showbase.whenChecking && isPressed) { fill = ColorBase; stroke = ColorBaseStroke; }
            if (!fill.IsEmpty)
            {
                using (GraphicsPath path = Outline(r))
                {
                    using (LinearGradientBrush b = new LinearGradientBrush(r.Height > 0 ? r : new Rectangle(0, 0, 1, 1), ControlPaint.Light(fill, 0.6f), fill, LinearGradientMode.Vertical))
                        g.FillPath(b, path);
                    using (Pen p = new Pen(stroke)) g.DrawPath(p, path);
                }
            }

            Rectangle content = Rectangle.Inflate(ClientRectangle, -3, -2);
            if (arrow != e_arrow.None && arrow != e_arrow.none && arrow != e_arrow.Center)
                content = DrawArrow(g, content);

            Image img = Image ?? (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count ? ImageList.Images[ImageIndex] : null);
            if (img != null && imageLocation != e_imagelocation.None)
            {
                Size s = img.Size;
                if (MaxImageSize.X > 0 && s.Width > MaxImageSize.X) s = new Size(MaxImageSize.X, s.Height * MaxImageSize.X / s.Width);
                if (MaxImageSize.Y > 0 && s.Height > MaxImageSize.Y) s = new Size(s.Width * MaxImageSize.Y / s.Height, MaxImageSize.Y);
                bool right = imageLocation == e_imagelocation.ilRight;
                int x = right ? content.Right - s.Width - ImageOffset : content.Left + ImageOffset;
                Rectangle ir = new Rectangle(x, content.Top + (content.Height - s.Height) / 2, s.Width, s.Height);
                if (Enabled) g.DrawImage(img, ir);
                else ControlPaint.DrawImageDisabled(g, img, ir.X, ir.Y, Color.Transparent);
                int used = s.Width + ImageOffset + 3;
                content = right ? new Rectangle(content.X, content.Y, content.Width - used, content.Height)
                    : new Rectangle(content.X + used, content.Y, content.Width - used, content.Height);
            }
            TextRenderer.DrawText(g, Text, Font, content, Enabled ? ForeColor : SystemColors.GrayText, PmtDraw.Flags(TextAlign) | TextFormatFlags.SingleLine);
            if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -2, -2));
        }

        private Rectangle DrawArrow(Graphics g, Rectangle content)
        {
            int w = SplitDistance > 0 ? SplitDistance : 12, cy = Height / 2;
            bool atLeft = arrow == e_arrow.Left;
            int cx = atLeft ? content.Left + w / 2 : content.Right - w / 2;
            Point[] tri;
            if (arrow == e_arrow.ToRight) tri = new[] { new Point(cx - 2, cy - 4), new Point(cx + 2, cy), new Point(cx - 2, cy + 4) };
            else if (atLeft) tri = new[] { new Point(cx + 2, cy - 4), new Point(cx - 2, cy), new Point(cx + 2, cy + 4) };
            else tri = new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            using (SolidBrush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText)) g.FillPolygon(b, tri);
            return atLeft ? new Rectangle(content.X + w, content.Y, content.Width - w, content.Height)
                : new Rectangle(content.X, content.Y, content.Width - w, content.Height);
        }

        // Rounded rectangle; the first button of a group (gpStart/Left) keeps its right corners square.
        private GraphicsPath Outline(Rectangle r)
        {
            GraphicsPath p = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(r.Width, r.Height));
            bool squareRight = groupPos == e_groupPos.gpStart || groupPos == e_groupPos.Left || groupPos == e_groupPos.left;
            if (d <= 0) { p.AddRectangle(r); return p; }
            p.AddArc(r.X, r.Y, d, d, 180, 90);
            if (squareRight) { p.AddLine(r.Right, r.Y, r.Right, r.Bottom); }
            else
            {
                p.AddArc(r.Right - d, r.Y, d, d, 270, 90);
                p.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            }
            p.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
            p.CloseFigure();
            return p;
        }
    }
}
