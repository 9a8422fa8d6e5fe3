// Replacement for Aga.Controls.Tree's data model: nodes with an Id and colours, kept in
// collections that tell the tree showing them when they change.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Aga.Controls.Tree
{
    public class Node
    {
        private readonly NodeCollection nodes;
        internal NodeCollection Owner;

        public Node()
        {
            nodes = new NodeCollection(this, null);
        }

        public Node(string id) : this()
        {
            Id = id;
        }

        // The root of a model: its child collection is the model's top level.
        internal Node(TreeModel model)
        {
            nodes = new NodeCollection(this, model);
        }

        public string Id { get; set; }
        public Color TextColor { get; set; }
        public Color BgColor { get; set; }
        public Collection<Node> Nodes { get { return nodes; } }

        /// <summary>The node holding this one; at the top level the model's root, whose own Parent is null.</summary>
        public Node Parent { get { return Owner == null ? null : Owner.OwnerNode; } }

        public int Index { get { return Owner == null ? -1 : Owner.IndexOf(this); } }
    }

    /// <summary>Child nodes of a node or top-level nodes of a model. A node lives in one collection:
    /// adding it elsewhere moves it.</summary>
    internal class NodeCollection : Collection<Node>
    {
        internal readonly Node OwnerNode;
        internal readonly TreeModel Model;

        internal NodeCollection(Node owner, TreeModel model)
        {
            OwnerNode = owner;
            Model = model;
        }

        protected override void InsertItem(int index, Node item)
        {
            if (item.Owner != null)
            {
                if (item.Owner == this && IndexOf(item) < index)
                    index--;
                item.Owner.Remove(item);
            }
            index = Math.Min(index, Count);
            base.InsertItem(index, item);
            item.Owner = this;
            Changed(index, true);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Owner = null;
            base.RemoveItem(index);
            Changed(index, false);
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (Node n in this)
                n.Owner = null;
            base.ClearItems();
            Changed(-1, false);
        }

        // Tells the model holding this collection: item index inserted or removed, or (-1) all cleared.
        private void Changed(int index, bool inserted)
        {
            NodeCollection top = this;
            while (top.OwnerNode.Owner != null)
                top = top.OwnerNode.Owner;
            if (top.Model != null)
                top.Model.OnChanged(this, index, inserted);
        }
    }

    public class TreeModel
    {
        private readonly Node root;

        public TreeModel()
        {
            root = new Node(this);
        }

        public Collection<Node> Nodes { get { return root.Nodes; } }

        internal event Action<NodeCollection, int, bool> Changed;

        internal void OnChanged(NodeCollection c, int index, bool inserted)
        {
            if (Changed != null)
                Changed(c, index, inserted);
        }
    }
}
