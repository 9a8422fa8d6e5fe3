/*
 * Rebuilds a tree of the template on every designer update: a root, one node per page tagged with
 * its index, and under each page one node per field tagged with that field. Choosing a page node
 * switches the designer's page; choosing a field node switches to its page and then selects the
 * field. A flag set during the rebuild keeps the tree's own selection changes from being sent back
 * to the designer.
 */
using System;
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Define.Forms
{
    /// <summary>
    /// The template's pages and fields as a tree; choosing a node shows that page or selects
    /// that field in the designer.
    /// </summary>
    public class TemplateTree : Panel, IMainTool
    {
        private McDesigner designer;
        private Label caption = new Label();
        private TreeView tree = new TreeView();
        private bool filling;

        public TemplateTree()
        {
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.AfterSelect += tree_AfterSelect;
            caption.Dock = DockStyle.Top;
            // The tree is added before the caption so that the caption docks at the top and the
            // tree fills the space left below it.
            Controls.Add(tree);
            Controls.Add(caption);
        }

        public string Caption
        {
            get { return caption.Text; }
            set { caption.Text = value; }
        }

        public McDesigner Designer
        {
            get { return designer; }
            set { designer = value; designer.Tools.Add(this); }
        }

        public void UpdateTool(MainToolArgs arg)
        {
            filling = true;
            tree.BeginUpdate();
            tree.Nodes.Clear();
            McTemplate doc = designer.Document;
            if (doc != null)
            {
                TreeNode root = tree.Nodes.Add(doc.Name == "" ? "Mẫu" : doc.Name);
                for (int i = 0; i < doc.Pages.Count; i++)
                {
                    TreeNode page = root.Nodes.Add("Trang " + (i + 1).ToString());
                    page.Tag = i;
                    // The current page's node is selected here, and is then overridden below by
                    // the selected field's node if there is one.
                    if (i == designer.PageNumber)
                        tree.SelectedNode = page;
                    foreach (McControl c in doc.Pages[i].Controls)
                    {
                        TreeNode node = page.Nodes.Add(c.Name);
                        node.Tag = c;
                        if (c == designer.ReportControl)
                            tree.SelectedNode = node;
                    }
                }
                tree.ExpandAll();
            }
            tree.EndUpdate();
            filling = false;
        }

        public void SetStatusText(string text)
        {
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root node has no tag and is ignored.
            if (filling || e.Node.Tag == null)
                return;
            McControl c = e.Node.Tag as McControl;
            // The page must be set first, because its setter clears the selection; selecting the
            // field before it would be undone.
            designer.PageNumber = c == null ? (int)e.Node.Tag : (int)e.Node.Parent.Tag;
            if (c != null)
                designer.ReportControl = c;
        }
    }
}
