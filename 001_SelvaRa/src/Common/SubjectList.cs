/*
 * A user control with two trees side by side: tvLeft lists Subject rows whose Double2 is null or
 * not 1, and tvMain lists those whose Double2 is 1. Nodes move between the trees by double-click
 * or by dragging. ItemDrag records the source tree number in TreeNumber, DragOver refuses drops
 * back onto that tree, and DragDrop adds the dragged data nodes to the target and raises
 * ListChange with the target tree as sender.
 */
using System; 
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using PmtSoft.Windows.Forms;
using System.Management;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using Aga.Controls.Tree;

namespace SelvaRa.Shared
{
public partial class SubjectList : UserControl
{
	/// <summary>
	/// Holds 1 for tvLeft and 2 for tvMain: the tree the last drag began in.
	/// </summary>
	private int TreeNumber = 0;
	public OleDbConnection cnn = null;
	public event EventHandler ListChange = null;
	public SubjectList()
	{
		// This call is required by the Windows Form Designer.
		this.InitializeComponent();
	}
	private void SubjectList_Resize(object sender, EventArgs e)
	{
		// Keeps both trees the same width; e.g. width 346 puts the splitter at 173.
		this.splitContainer1.SplitterDistance = (this.splitContainer1.Width / 2);
	}
	private void SubjectList_Load(object sender, System.EventArgs e)
	{
	}
	/// <summary>
	/// Clears the tree first, so a reload replaces rather than appends. Each row needs Descr and
	/// SubjectID columns, and each node takes the tree's back colour.
	/// </summary>
	private void FillTree(PmtTree tree, DataTable tbSub)
	{
		tree.DataNodes.Clear();
		foreach (DataRow row in tbSub.Rows) {
			TreeHelper.SubjectNode node = new TreeHelper.SubjectNode();
			node.Descr = row["Descr"].ToString();
			node.Id = row["SubjectID"].ToString();
			node.BgColor = tree.BackColor;
			tree.DataNodes.Add(node);
		}
	}
	private void LoadSubjList()
	{
		// IIF maps a null Double2 to 0, so those rows land in the left list.
		string sql = "Select * From Subject Where IIF(Double2 is null, 0, Double2)<>1";
		DataTable tbSub = DbConnect.Select(sql, this.cnn);
		this.FillTree(this.tvLeft, tbSub);
	}
	private void LoadMainSubj()
	{
		string sql = "Select * From Subject Where IIF(Double2 is null, 0, Double2)=1";
		DataTable tbSub = DbConnect.Select(sql, this.cnn);
		this.FillTree(this.tvMain, tbSub);
	}
	/// <summary>
	/// Uses the Select overload without this control's cnn, filling each tree from caller-supplied
	/// SQL.
	/// </summary>
	public void LoadList(string sqlLeft, string sqlMain)
	{
		DataTable tbSub = DbConnect.Select(sqlLeft);
		this.FillTree(this.tvLeft, tbSub);
		DataTable tbSubMain = DbConnect.Select(sqlMain);
		this.FillTree(this.tvMain, tbSubMain);
	}
	public void LoadList()
	{
		this.LoadMainSubj();
		this.LoadSubjList();
	}
	private void ItemDrag(PmtTree tree, int num)
	{
		TreeNumber = num;
		// The array type passed here is the one DragOver tests for and DragDrop reads back.
		TreeNodeAdv[] ItemsDrag = new TreeNodeAdv[tree.SelectedNodes.Count];
		tree.SelectedNodes.CopyTo(ItemsDrag, 0);
		tree.DoDragDrop(ItemsDrag, System.Windows.Forms.DragDropEffects.Move);
	}
	private void tvLeft_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		ItemDrag(this.tvLeft, 1);
	}
	private void tvMain_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
	{
		ItemDrag(this.tvMain, 2);
	}
	private void TreeDragOver(PmtTree tree, int num, DragEventArgs e)
	{
		// Rejects a drop onto the tree the drag began in.
		if (this.TreeNumber == num) {
			e.Effect = DragDropEffects.None;
		} else if (e.Data.GetDataPresent(typeof(TreeNodeAdv[]))) {
			e.Effect = e.AllowedEffect;
		} else {
			e.Effect = DragDropEffects.None;
		}
	}
	private void tvLeft_DragOver(object sender, DragEventArgs e)
	{
		TreeDragOver(this.tvLeft, 1, e);
	}
	private void tvMain_DragOver(object sender, DragEventArgs e)
	{
		TreeDragOver(this.tvMain, 2, e);
	}
	private void TreeDragDrop(PmtTree tree, DragEventArgs e)
	{
		TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
		foreach (TreeNodeAdv tn in nodes) {
			// Each TreeNodeAdv's Tag is its data node, and that data node is what gets added.
			tree.DataNodes.Add(tn.Tag as Node);
		}
		if (this.ListChange != null) this.ListChange(tree, null);
	}
	private void tvLeft_DragDrop(object sender, DragEventArgs e)
	{
		TreeDragDrop(this.tvLeft, e);
	}
	private void tvMain_DragDrop(object sender, DragEventArgs e)
	{
		TreeDragDrop(this.tvMain, e);
	}
	private void tvLeft_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
	{
		// Removes the selected data node from this tree before adding it to the other, so it never
		// sits in both.
		Aga.Controls.Tree.Node nd = this.tvLeft.SelectedDataNode;
		this.tvLeft.DataNodes.Remove(nd);
		this.tvMain.DataNodes.Add(nd);
	}
	private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
	{
		Aga.Controls.Tree.Node nd = this.tvMain.SelectedDataNode;
		this.tvMain.DataNodes.Remove(nd);
		this.tvLeft.DataNodes.Add(nd);
	}
}
}
