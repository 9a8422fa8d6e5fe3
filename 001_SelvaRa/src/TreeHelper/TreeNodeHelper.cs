/*
 * Creates SubjectNode and GroupNode entries from data rows and adds them at the top level of the
 * tree's model, returning each new node so callers can attach children.
 */
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Application=Microsoft.Office.Interop.Excel.Application;
using Point=Aga.Controls.Tree.Point;

namespace SelvaRa.TreeHelper
{
	/// <summary>
	/// For node.
	/// </summary>
	public class TreeNodeHelper
	{
		public TreeNodeHelper() {}

		public static SubjectNode AddSubject(PmtTree tree, DataRow subRow)
		{
			SubjectNode node = new SubjectNode();
			// Nbr simply mirrors Descr, so both show the subject description.
			node.Id = subRow["SubjectID"].ToString();
			node.Descr = subRow["Descr"].ToString();
			node.Nbr = node.Descr;
			
			tree.Model.Nodes.Add(node);
			return node;
		}

		public static GroupNode AddGroup(PmtTree tree, DataRow grpRow)
		{
			GroupNode node = new GroupNode();
			node.Id = grpRow["GroupNo"].ToString();
			// The description is "Nhóm " followed by the group number, for example "Nhóm 2" for
			// GroupNo 2; Nbr gets the same text.
			node.Descr = "Nhóm " + node.Id.ToString();
			node.Nbr = node.Descr;
            // PaperID is optional; a row without that column leaves it null.
            try { node.PaperID = grpRow["PaperID"].ToString(); }
            catch { }
			tree.Model.Nodes.Add(node);
			return node;
		}
	}
}
