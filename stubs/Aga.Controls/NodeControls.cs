// Replacement for Aga.Controls.Tree.NodeControls: the parts of a row. Each shows the property
// (or field) of the node named by DataPropertyName in column Column; PmtTree draws them and lets
// the user check and edit them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl
    {
        public int Column { get; set; }
        public string DataPropertyName { get; set; }
        public bool EditEnabled { get; set; }

        /// <summary>The tree this control was added to.</summary>
        public PmtTree Parent { get; internal set; }

        /// <summary>Raised before an editor opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler EditorShowing;

        internal void OnEditorShowing(CancelEventArgs e)
        {
            if (EditorShowing != null)
                EditorShowing(this, e);
        }

        internal abstract int MeasureWidth(TreeNodeAdv node, Font font);

        internal abstract void Draw(Graphics g, Rectangle r, TreeNodeAdv node, Color fore, Font font, HorizontalAlignment columnAlign);

        /// <summary>Acts on a click in the control; true when it changed the node.</summary>
        internal virtual bool Click(TreeNodeAdv node)
        {
            return false;
        }

        internal static TextFormatFlags Flags(HorizontalAlignment a)
        {
            return TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis
                | (a == HorizontalAlignment.Right ? TextFormatFlags.Right : a == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
        }

        private MemberInfo Member(object o)
        {
            if (o == null || string.IsNullOrEmpty(DataPropertyName))
                return null;
            const BindingFlags bf = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetProperty(DataPropertyName, bf) ?? t.GetField(DataPropertyName, bf);
                if (m != null)
                    return m;
            }
            return null;
        }

        internal object GetValue(TreeNodeAdv node)
        {
            MemberInfo m = Member(node.Tag);
            if (m is PropertyInfo)
                return ((PropertyInfo)m).GetValue(node.Tag, null);
            return m is FieldInfo ? ((FieldInfo)m).GetValue(node.Tag) : null;
        }

        /// <summary>Writes value to the bound member, converted to its type; a value that does not
        /// convert leaves the node as it was.</summary>
        internal void SetValue(TreeNodeAdv node, object value)
        {
            MemberInfo m = Member(node.Tag);
            PropertyInfo p = m as PropertyInfo;
            FieldInfo f = m as FieldInfo;
            Type t = p != null ? (p.CanWrite ? p.PropertyType : null) : f != null ? f.FieldType : null;
            if (t == null)
                return;
            try
            {
                if (value != null && !t.IsInstanceOfType(value))
                    value = Convert.ChangeType(value, Nullable.GetUnderlyingType(t) ?? t);
            }
            catch (Exception)
            {
                return;
            }
            if (p != null)
                p.SetValue(node.Tag, value, null);
            else
                f.SetValue(node.Tag, value);
            if (Parent != null)
                Parent.Invalidate();
        }
    }

    public class NodeTextBox : NodeControl
    {
        public HorizontalAlignment TextAlign { get; set; }
        public IToolTipProvider ToolTipProvider { get; set; }

        /// <summary>When set, the editor used instead of a plain TextBox.</summary>
        public MaskedTextBox MaskedTexBox { get; set; }

        internal string GetText(TreeNodeAdv node)
        {
            object v = GetValue(node);
            return v == null ? "" : v.ToString();
        }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return TextRenderer.MeasureText(GetText(node), font).Width + 4;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, Color fore, Font font, HorizontalAlignment columnAlign)
        {
            TextRenderer.DrawText(g, GetText(node), font, r, fore, Flags(TextAlign));
        }

        internal virtual Control CreateEditor(TreeNodeAdv node)
        {
            TextBoxBase tb = MaskedTexBox ?? (TextBoxBase)new TextBox();
            tb.Text = GetText(node);
            return tb;
        }

        internal virtual object EditorValue(Control editor)
        {
            return editor.Text;
        }
    }

    public class NodeComboBox : NodeTextBox
    {
        /// <summary>The values offered; with none the user types the value.</summary>
        public object[] DropDownItems { get; set; }

        internal override Control CreateEditor(TreeNodeAdv node)
        {
            ComboBox cb = new ComboBox();
            cb.DropDownStyle = DropDownItems == null ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            string text = GetText(node);
            if (DropDownItems != null)
            {
                cb.Items.AddRange(DropDownItems);
                cb.SelectedIndex = Array.FindIndex(DropDownItems, o => o != null && o.ToString() == text);
            }
            else
                cb.Text = text;
            return cb;
        }

        internal override object EditorValue(Control editor)
        {
            return ((ComboBox)editor).SelectedItem ?? editor.Text;
        }
    }

    public class NodeCheckBox : NodeControl
    {
        public NodeCheckBox()
        {
            EditEnabled = true;
        }

        internal bool IsChecked(TreeNodeAdv node)
        {
            try
            {
                object v = GetValue(node);
                return v != null && Convert.ToBoolean(v);
            }
            catch (Exception)
            {
                return false;
            }
        }

        internal override int MeasureWidth(TreeNodeAdv node, Font font)
        {
            return 16;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, Color fore, Font font, HorizontalAlignment columnAlign)
        {
            int x = columnAlign == HorizontalAlignment.Center ? r.X + (r.Width - 13) / 2
                : columnAlign == HorizontalAlignment.Right ? r.Right - 15 : r.X + 2;
            ControlPaint.DrawCheckBox(g, new Rectangle(x, r.Y + (r.Height - 13) / 2, 13, 13),
                (IsChecked(node) ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
        }

        internal override bool Click(TreeNodeAdv node)
        {
            if (!EditEnabled)
                return false;
            SetValue(node, !IsChecked(node));
            return true;
        }
    }
}
