// Replacement for Aga.Controls.Tree's view-side types: the shown node (TreeNodeAdv), columns,
// selection modes, drop position, mouse arguments and the tooltip provider interface.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    /// <summary>A node as shown by one PmtTree; Tag is its data Node (null for Root).</summary>
    public class TreeNodeAdv
    {
        private readonly PmtTree tree;
        internal bool Expanded;

        internal TreeNodeAdv(PmtTree tree, Node tag)
        {
            this.tree = tree;
            Tag = tag;
            Nodes = new Collection<TreeNodeAdv>();
        }

        public object Tag { get; private set; }
        public Collection<TreeNodeAdv> Nodes { get; private set; }
        public TreeNodeAdv Parent { get; internal set; }
        public int Level { get { return Parent == null ? 0 : Parent.Level + 1; } }

        public bool IsSelected
        {
            get { return tree.IsSelected(this); }
            set { tree.SetSelected(this, value); }
        }

        public bool IsExpanded
        {
            get { return Expanded; }
            set
            {
                if (Expanded == value)
                    return;
                Expanded = value;
                tree.OnLayoutChanged();
            }
        }
    }

    public class TreeColumn
    {
        private string header = "";
        private int width = 50;
        private bool visible = true;
        private Color bgColor;
        private HorizontalAlignment textAlign;
        internal PmtTree Owner;

        public string Header { get { return header; } set { header = value; Changed(); } }
        public int Width { get { return width; } set { width = Math.Max(0, value); Changed(); } }
        public bool IsVisible { get { return visible; } set { visible = value; Changed(); } }
        public Color BgColor { get { return bgColor; } set { bgColor = value; Changed(); } }
        public HorizontalAlignment TextAlign { get { return textAlign; } set { textAlign = value; Changed(); } }

        private void Changed()
        {
            if (Owner != null)
                Owner.OnLayoutChanged();
        }
    }

    public enum TreeSelectionMode
    {
        Single,
        Multi,
        MultiSameParent
    }

    /// <summary>Where a drag over the tree points: the node under the mouse, or null.</summary>
    public struct DropPosition
    {
        public DropPosition(TreeNodeAdv node) : this()
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        public TreeNodeAdvMouseEventArgs(MouseEventArgs e, TreeNodeAdv node)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Node = node;
            ModifierKeys = Control.ModifierKeys;
        }

        public TreeNodeAdv Node { get; private set; }
        public Keys ModifierKeys { get; private set; }
    }

    /// <summary>Gives the tooltip shown over a node control of a node (null or "" for none).</summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }
}

namespace Aga.Controls.Tree.Point
{
    // (The program's files alias this namespace as Point; a namespace leaves System.Drawing.Point
    // unambiguous where both are imported.)
    /// <summary>What lies at a point of a PmtTree: the row's node, the node control there with
    /// its bounds, or the node's expand/collapse box.</summary>
    internal struct HitInfo
    {
        public TreeNodeAdv Node;
        public int Column;
        public NodeControl Control;
        public Rectangle Bounds;
        public bool OnExpander;
    }
}
