// Replacement of the PmtSoft control library: the WinForms controls with the members SelvaRa calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PmtSoft.Windows.Forms
{
    public class PmtTextBox : TextBox { }
    public class PmtCheckBox : CheckBox { }
    public class PmtRadioButton : RadioButton { }
    public class PmtNumericUpDown : NumericUpDown { }
    public class PmtListBox : ListBox { }
    public class PmtPanel : Panel { }
    public class PmtRichTextBox : RichTextBox { }
    public class PmtDateTimePicker : DateTimePicker { }
    public class PmtContextMenu : ContextMenu { }

    public class PmtLabel : Label
    {
        private Color fontShadow = Color.Transparent;

        /// <summary>Colour of a shadow drawn one pixel below and right of the text; transparent draws none.</summary>
        public Color FontShadow
        {
            get { return fontShadow; }
            set { fontShadow = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (fontShadow.A != 0 && Text.Length > 0)
            {
                Rectangle r = ClientRectangle;
                r.Offset(1, 1);
                TextRenderer.DrawText(e.Graphics, Text, Font, r, fontShadow, PmtDraw.Flags(TextAlign) | TextFormatFlags.WordBreak);
            }
            base.OnPaint(e);
        }
    }

    public class PmtComboBox : ComboBox
    {
        /// <summary>Typed text must match an item: on leaving, it becomes that item or is cleared.</summary>
        public bool LimitToList { get; set; }

        public event EventHandler TagChanged;

        public new object Tag
        {
            get { return base.Tag; }
            set
            {
                base.Tag = value;
                if (TagChanged != null) TagChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (LimitToList && DropDownStyle != ComboBoxStyle.DropDownList && Text.Length > 0)
            {
                int i = FindStringExact(Text);
                if (i < 0) Text = "";
                else if (i != SelectedIndex) SelectedIndex = i;
            }
            base.OnValidating(e);
        }
    }

    public class PmtGroupBox : GroupBox
    {
        private bool hasBorder = true;

        /// <summary>False draws neither the frame nor the caption.</summary>
        public bool HasBorder
        {
            get { return hasBorder; }
            set { hasBorder = value; Invalidate(); }
        }

        public object Value { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (hasBorder) base.OnPaint(e);
        }
    }

    public class PmtCustomPicker : DateTimePicker
    {
        private string customText = "";

        /// <summary>When not empty, the text the picker gives instead of the formatted date.</summary>
        public string CustomText
        {
            get { return customText; }
            set { customText = value ?? ""; Invalidate(); }
        }

        public override string Text
        {
            get { return customText.Length > 0 ? customText : base.Text; }
            set { base.Text = value; }
        }
    }

    public class PmtMenuRenderer : ToolStripProfessionalRenderer
    {
        public PmtMenuRenderer() : base(new PmtColors()) { RoundedEdges = true; }

        private class PmtColors : ProfessionalColorTable
        {
            private static readonly Color On = Color.FromArgb(255, 214, 78), OnStroke = Color.FromArgb(196, 177, 118);
            private static readonly Color Base = Color.FromArgb(186, 209, 240), Light = Color.FromArgb(233, 240, 250);
            public override Color MenuItemSelected { get { return On; } }
            public override Color MenuItemSelectedGradientBegin { get { return On; } }
            public override Color MenuItemSelectedGradientEnd { get { return On; } }
            public override Color MenuItemBorder { get { return OnStroke; } }
            public override Color MenuBorder { get { return Color.FromArgb(152, 187, 213); } }
            public override Color ToolStripDropDownBackground { get { return Light; } }
            public override Color ImageMarginGradientBegin { get { return Base; } }
            public override Color ImageMarginGradientMiddle { get { return Base; } }
            public override Color ImageMarginGradientEnd { get { return Light; } }
        }
    }

    internal static class PmtDraw
    {
        public static TextFormatFlags Flags(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.EndEllipsis;
            int v = (int)a;
            if ((v & 0x111) != 0) f |= TextFormatFlags.Left;
            else if ((v & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
            else f |= TextFormatFlags.Right;
            if (v <= 0x004) f |= TextFormatFlags.Top;
            else if (v <= 0x040) f |= TextFormatFlags.VerticalCenter;
            else f |= TextFormatFlags.Bottom;
            return f;
        }
    }
}
