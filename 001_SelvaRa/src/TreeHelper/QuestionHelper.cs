/*
 * Builds QuestionNode entries in a PmtTree from database rows. A single question becomes one node
 * holding its answer letter and per-answer swap flags. A group question becomes a parent node
 * whose child questions are queried separately and attached under it, ordered by TestOrderNo and
 * ChildOrderNo. The AddQuestNodeFull overloads funnel into the DataRow version, which either
 * creates a node under a parent or the tree root, or refreshes an existing node in place.
 * AddQuestionNodesFull runs a query and adds each resulting row at the root, either replacing the
 * root contents or skipping questions already present.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using Aga.Controls.Tree;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Application=Microsoft.Office.Interop.Excel.Application;
using Point=Aga.Controls.Tree.Point;

namespace SelvaRa.TreeHelper
{
	/// <summary>
	/// For question.
	/// </summary>
	public class QuestionHelper
	{
		public QuestionHelper() {}

		/// <summary>
		/// Adds a child question directly at the tree root, not under a parent. The int casts need
		/// TheAnswer and NoOfAnswers to hold ints; a DBNull there throws InvalidCastException to
		/// the caller.
		/// </summary>
		public static void SetChildQuestNode(PmtTree tree, DataRow questRow)
		{
			DataRow row = questRow;
			QuestionNode node = new QuestionNode(row["QuestionID"].ToString());
			node.Nbr = row["QuestionNbr"].ToString();
			node.OrderNo = row["ChildOrderNo"].ToString();
			node.Descr = node.OrderNo.ToString();
			node.SubjectID = row["SubjectID"].ToString();
			node.QuestionType = QuestionType.qtChild;
			node.A1Swap = row["Answer1SwapYN"].ToString() == "True";
			node.A2Swap = row["Answer2SwapYN"].ToString() == "True";
			node.A3Swap = row["Answer3SwapYN"].ToString() == "True";
			node.A4Swap = row["Answer4SwapYN"].ToString() == "True";
			node.A5Swap = row["Answer5SwapYN"].ToString() == "True";
			// Maps the answer number to a letter by adding 64. For example, 1 becomes 65 ('A') and
			// 5 becomes 69 ('E'), while 0 or 6 falls outside A–E and gives "-".
			int answer = (int)row["TheAnswer"] + 64;
			if (answer < (int)'A' || answer > (int)'E')
				node.TheAnswer = "-";
			else
				node.TheAnswer = ((char)answer).ToString();
			node.SkipAnswers = row["SkipAnswersYN"].ToString() == "True";
			node.NoOfAnswers = (int)row["NoOfAnswers"];
			node.ChildSwapYN = row["ChildSwapYN"].ToString() == "True";
			tree.DataNodes.Add(node);
		}

		public static void AddQuestNodeFull(PmtTree tree, BaseNode parent, DataRow quest, Hashtable QExcept)
		{
			// Convenience overload for adding a new node: passes null as updNode.
			AddQuestNodeFull(tree, parent, quest, null, QExcept);
		}

		/// <summary>
		/// Falls back to 4 answers when NoOfAnswers is missing or not an int. Swap flags above that
		/// count are then written as false into the DataRow itself, which also changes the caller's
		/// row. For example, NoOfAnswers 3 clears Answer4SwapYN and Answer5SwapYN. A failure while
		/// writing or reading stops the remaining flags silently.
		/// </summary>
		private static void SetAnswerSwap(ref QuestionNode node, DataRow dr)
		{
			int ansAmt = 4;
			try { ansAmt = (int)dr["NoOfAnswers"]; }
			catch { }

			try
			{
				for (int i = ansAmt + 1; i <= 5; i++)
					dr["Answer" + i.ToString() + "SwapYN"] = false;

				node.A1Swap = dr["Answer1SwapYN"].ToString() == "True";
				node.A2Swap = dr["Answer2SwapYN"].ToString() == "True";
				node.A3Swap = dr["Answer3SwapYN"].ToString() == "True";
				node.A4Swap = dr["Answer4SwapYN"].ToString() == "True";
				node.A5Swap = dr["Answer5SwapYN"].ToString() == "True";
			}
			catch {}
		}

		public static void AddQuestNodeFull(PmtTree tree, BaseNode parent, string questid, BaseNode updNode, Hashtable QExcept)
		{
			string WhereSub = "";
			// The SubjectID filter is added only when the current connection is
			// DbConnect.Connection; on other connections every subject is searched.
			if (ToolTipProvider.conn == DbConnect.Connection)
			{ WhereSub = " And SubjectID=" + PublicVars.CurPaperID; }
			DataTable quest = DbConnect.Select("Select * From vQQuestionListBrief Where QuestionID=" + PubFuncs.ToGuid(questid) + WhereSub, ToolTipProvider.conn);
			// Takes the first row, so the question must exist; an empty result throws
			// IndexOutOfRangeException.
			AddQuestNodeFull(tree, parent, quest.Rows[0], updNode, QExcept);
		}

		public static void AddQuestNodeFull(PmtTree tree, BaseNode parent, DataRow quest, BaseNode updNode, Hashtable QExcept)
		{
            // The lookup uses the boxed QuestionID value, so keys in QExcept must compare equal to
            // it, which means they must be of the column's own type. Listed questions are skipped
            // entirely.
            if (QExcept != null && QExcept.ContainsKey(quest["QuestionID"]))
                return;

			DataRow row = quest;
			QuestionNode node;
            // With no updNode, a new node is created and attached under parent, or at the tree
            // root when parent is null. Otherwise the given node is refreshed in place and must be
            // a QuestionNode, or the cast throws.
            if (updNode == null)
            {
                node = new QuestionNode(row["QuestionID"].ToString());

                if (parent != null)
                    parent.Nodes.Add(node);
                else
                    tree.DataNodes.Add(node);
            }
            else
            {
                node = (QuestionNode)updNode;
            }
            node.Nbr = row["QuestionNbr"].ToString();
			node.SubjectID = row["SubjectID"].ToString();
			node.SkipAnswers = row["SkipAnswersYN"].ToString() == "True";
			// Each optional column is read in its own try block, so a missing column or a bad
			// value leaves only that property at its previous value.
			try { node.NoOfAnswers = (int)row["NoOfAnswers"]; }
			catch{}
			try 
			{ node.QClass = row["ClassNbr"].ToString(); } catch {}
			try { node.ClassID = PubFuncs.ToGuid(row["ClassID"]); } catch { }
			try { node.Diff = row["Diff"].ToString(); } catch { }
			try { node.DiffID = row["DiffID"].ToString(); } catch { }
			try { node.QVersion = row["QVersion"].ToString(); } catch { }
			try 
			{
                // An empty value and "0" are both stored as "0"; any other value is copied as it
                // is.
                if (!string.IsNullOrEmpty(row["used"].ToString()) && row["used"].ToString() != "0")
				node.Used = row["Used"].ToString();
                else node.Used = "0";
			} catch {}
			
            if (row["NoOfChildren"] != DBNull.Value)
                node.NoOfChildren = (int)row["NoOfChildren"];
			if (row["GroupYN"].ToString() == "True")
			{
				// The description shows the child count, for example "Q12 (3)" for a group
				// question numbered Q12 with three children.
				node.Descr = node.Nbr + " (" + row["NoOfChildren"].ToString() + ")";
				node.QuestionType = QuestionType.qtCombo;
				node.TheAnswer = "-";
                // Here the subject filter is skipped only for DbConnect.CnMain, a different test
                // from the one used when loading a single question by id.
                string whereSub = ToolTipProvider.conn == DbConnect.CnMain ? " " : " And SubjectID=" + PublicVars.CurPaperID;
                DataTable childQ = DbConnect.Select("Select * FROM Question WHERE ParentID=" +
                    PubFuncs.ToGuid(node.Id) + whereSub + " Order by TestOrderNo, ChildOrderNo", ToolTipProvider.conn);
                int i = 0;
				foreach(DataRow childrow in childQ.Rows)
				{
                    QuestionNode childnode;
                    // When refreshing, existing child nodes are reused by position; if the
                    // position is past the end, the thrown exception is caught and a new child is
                    // created.
                    if (updNode != null)
                    {
                        try
                        {
                            childnode = updNode.Nodes[i++] as QuestionNode;
                        }
                        catch
                        {
                            childnode = new QuestionNode(childrow["QuestionID"].ToString());
                        }
                    }
                    else
                        childnode = new QuestionNode(childrow["QuestionID"].ToString());
					childnode.Nbr = childrow["QuestionNbr"].ToString();
					childnode.Descr = childnode.Nbr;
					childnode.SubjectID = childrow["SubjectID"].ToString();
					childnode.QuestionType = QuestionType.qtChild;
                    try
                    {
                        // The raw TheAnswer value goes through QUtils.ChangeToABC; any failure
                        // leaves the previous TheAnswer in place.
                        childnode.TheAnswer = SelvaRa.Question.QUtils.ChangeToABC(childrow["TheAnswer"]);
                    }
                    catch{}
                    try { childnode.ChildSwapYN = childrow["ChildSwapYN"].ToString() == "True"; }
                    catch { }
                    try { childnode.SkipAnswers = childrow["SkipAnswersYN"].ToString() == "True"; }
                    catch { }
                    try { childnode.NoOfAnswers = (int)childrow["NoOfAnswers"]; }
                    catch { }
					// Children record the group node's Id so they can be traced back to their
					// parent.
					childnode.ParentID = node.Id;

                    SetAnswerSwap(ref childnode, childrow);

					node.Nodes.Add(childnode);
				}
			}
			else
			{
				node.Descr = node.Nbr;
				node.QuestionType = QuestionType.qtSingle;
				if (row["TheAnswer"].ToString() == null)
				{
					node.TheAnswer = "-";
				}
				else
				{
                    // The single-question path also passes the answer through QUtils.ChangeToABC,
                    // then loads its swap flags from the same row.
                    node.TheAnswer = SelvaRa.Question.QUtils.ChangeToABC(row["TheAnswer"]);
				}

                SetAnswerSwap(ref node, row);
			}
		}

		public static void AddQuestionNodesFull(PmtTree tree, string sql, bool replace, Hashtable QExcept)
		{
			// In replace mode the root is cleared first and every row is added; otherwise rows
			// whose QuestionID already has a QuestionNode in the tree are skipped.
			if (replace)
				tree.DataNodes.Clear();
			DataTable selectedData = DbConnect.Select(sql, ToolTipProvider.conn);
			foreach(DataRow quest in selectedData.Rows)
			{
				if (!replace)
				{
					// FindNode is passed the id and QuestionNode as the type to look for.
					if (tree.FindNode(quest["QuestionID"].ToString(), typeof(QuestionNode)) == null)
						AddQuestNodeFull(tree, null, quest, QExcept);
				}
				else
				{
					AddQuestNodeFull(tree, null, quest, QExcept);
				}
			}
		}

	}
}
