/*
 * A form for editing one swapped exam paper. It shows the standard sample paper in the left tree
 * and the swapped paper's questions in the right tree, with one column per answer position. On
 * load, GetInfo reads the paper's IDs and answer count, and both trees are filled from the
 * database. The user then reorders questions by drag and drop, or presses the random button to
 * shuffle questions and answer positions and rebalance correct letters. Saving writes each node's
 * order and answer mapping back with UPDATE statements and then runs the stored procedures for the
 * paper. The bModified flag tracks unsaved edits for the closing prompt.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Collections.ObjectModel;
using System.Collections;
using PmtSoft.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using SelvaRa.TreeHelper;
using SelvaRa.Print;
using SelvaRa.Question;

namespace SelvaRa.Exam
{
	public class ESwapEditor : FormBase
	{
        /// <summary>
        /// ID of the swap paper being edited; GetInfo matches it against SwapPaper.PaperID, and
        /// save, print and load all key on it.
        /// </summary>
        public string PaperID;
        public string StdPaperID;
        private string SamplePaperID;
        /// <summary>
        /// Answers per question on the sample paper; GetInfo uses it to decide how many answer
        /// columns to hide.
        /// </summary>
        private int noOfAnswer;
        /// <summary>
        /// Seeded from the clock, so the swaps differ from one program start to the next.
        /// DistAnswers uses its own time-seeded Random.
        /// </summary>
        private static Random rand = new Random();
        /// <summary>
        /// Number of distinct question groups found by LoadSwapPaper, or 0 when there is at most
        /// one. DragOver and RandomSwap use it to decide whether moves stay inside a group.
        /// </summary>
        private int GroupCount = 0;
        private ArrayList subList;
        /// <summary>
        /// Set by drag-drop and random swap; FormClosing reads it to decide whether to ask about
        /// saving.
        /// </summary>
        private bool bModified = false;
        /// <summary>
        /// The paper number read in GetInfo, passed as the second parameter to the stored
        /// procedures in RunCmdDefault.
        /// </summary>
        private string made;

        private SplitContainer split0;
        private SplitContainer split1;
        private PmtSoft.Windows.Forms.PmtLabel lblSwapNbr;
        private PmtSoft.Windows.Forms.PmtLabel pmtLabel1;
        private SplitContainer split2;
        private SplitContainer split3;
        private PmtTree tvStd;
        private PmtTree tvSwap;
        private NodeTextBox nodeTextBox1;
        private NodeTextBox lNbrNode;
        private Button bnPrintStd;
        private NodeTextBox nodeTextBox3;
        private NodeTextBox rNbrNode;
        private Button bnExit;
        private Button bnPrint;
        private Button bnSave;
        private Button bnPrintInfo;
        private Button bnRandom;
        private NodeTextBox nodeTextBox5;
        private NodeTextBox nodeTextBox6;
        private NodeTextBox nodeTextBox7;
        private NodeTextBox nodeTextBox8;
        private NodeTextBox nodeTextBox9;
        private NodeTextBox nodeTextBox10;
        private PmtContextMenu popupMain;
        private MenuItem mnuitmAutoSwapAnswers;
        private MenuItem mnuitmManualSwapAnswers;
        private System.ComponentModel.IContainer components = null;

        public ESwapEditor()
		{
			InitializeComponent();
		}

        private void ESwapPaperEditor_Resize(object sender, EventArgs e)
        {
            split0.Height = this.Height - 50;
        }

        private void split1_Panel2_Resize(object sender, EventArgs e)
        {
            // Lines the paper-number label up with the left edge of the right panel.
            lblSwapNbr.Left = split1.SplitterWidth + split1.SplitterDistance;
            // Right-aligns Exit 10 px from the panel edge, then places Print and Save to its left
            // with 3 px gaps.
            bnExit.Left = split1.Panel2.Width - bnExit.Width - 10;
            bnPrint.Left = bnExit.Left - bnPrint.Width - 3;
            bnSave.Left = bnPrint.Left - bnSave.Width - 3;
        }

        private void GetInfo()
        {
            // One joined query yields the sample paper, standard paper, paper number and answer
            // count. Row 0 is read without checking, so an unknown PaperID throws here.
            DataTable dt = DbConnect.Select("Select SamplePaperID,OptSwapStrategy" +
                ",StdPaperID,b.NoOfAnswers,c.PaperNbr From StdPaper a, SamplePaper b, SwapPaper c" +
                " Where a.SamplePaperID=b.PaperID And c.StdPaperID=a.PaperID And c.PaperID=" + PubFuncs.ToGuid(PaperID));
            SamplePaperID = dt.Rows[0]["SamplePaperID"].ToString();
            StdPaperID = dt.Rows[0]["StdPaperID"].ToString();
            lblSwapNbr.Text += dt.Rows[0]["PaperNbr"].ToString();
            made = dt.Rows[0]["PaperNbr"].ToString();
            noOfAnswer = (int)dt.Rows[0]["NoOfAnswers"];
            // Hides the unused answer columns at the right end of tvSwap's 8 columns. With
            // noOfAnswer = 4, only i = 2 runs and hides index 7 (column "5"). With 3, i = 2 and 3
            // hide indices 7 and 6. With 5, nothing is hidden.
            for (int i = 2; i < 7 - noOfAnswer; i++)
            {
                tvSwap.Columns[tvSwap.Columns.Count - i + 1].IsVisible = false;
            }
        }

        private void ESwapPaperEditor_Load(object sender, EventArgs e)
        {
            split1.Panel1MinSize = 150;
            split1.Panel2MinSize = 480;
            // GetInfo must run first, because it sets SamplePaperID, which LoadSamplePaper needs.
            GetInfo();
            SelvaRa.Sample.SampleCommon.LoadSamplePaper(tvStd, SamplePaperID);
            PubFuncs.ReOrderQuest(tvStd);
            // Also fills GroupCount, which later drag checks and random swaps depend on.
            subList = LoadSwapPaper(tvSwap, PaperID, ref GroupCount);
            PubFuncs.ReOrderQuest(tvSwap);
            PmtGraphicMenu pgm = new PmtSoft.Windows.Forms.PmtGraphicMenu();
            pgm.Init(popupMain);
            tvSwap.ContextMenu = popupMain;
            lNbrNode.ToolTipProvider = new TreeHelper.ToolTipProvider(); ;
            rNbrNode.ToolTipProvider = new TreeHelper.ToolTipProvider(); ;
        }

        /// <summary>
        /// Builds the question tree for a paper. With a non-empty PaperID it reads the swap paper's
        /// stored order and answers; with an empty PaperID it reads the subject's base questions in
        /// test order. When more than one group exists, questions are nested under group nodes;
        /// otherwise they are added at the top level.
        /// </summary>
        public static ArrayList LoadSwapPaper(PmtTree tree, string PaperID, ref int GroupCount)
        {
            DataTable dtGroup = new DataTable();
            if (PaperID != "")
                dtGroup = DbConnect.Select("Select GroupNo, PaperID From " +
                    "(Select PaperID, GroupNo, OrderNo From vSwapQuestionGroup Where PaperID=" 
                    + PubFuncs.ToGuid(PaperID) + " Order by OrderNo) a");
            else
                dtGroup = DbConnect.Select("Select GroupNo From SamplePaperGroup Where PaperID="
                    + PublicVars.CurPaperID);
            tree.DataNodes.Clear();
            // Collapses runs of equal adjacent GroupNo values so each group appears once. Example:
            // 1,1,2,2,2,3 becomes 1,2,3. Only adjacent repeats merge, so the rows must come back
            // grouped by number.
            if (dtGroup.Rows.Count > 0)
            {
                try
                {
                    short i1 = Convert.ToInt16(dtGroup.Rows[0][0]);
                    int i = 1;
                    while (i < dtGroup.Rows.Count)
                    {
                        if (i1 == Convert.ToInt16(dtGroup.Rows[i][0]))
                            dtGroup.Rows.Remove(dtGroup.Rows[i]);
                        else
                        {
                            i1 = Convert.ToInt16(dtGroup.Rows[i][0]);
                            i++;
                        }
                    }

                }
                catch
                {
                    // A GroupNo that cannot convert to short drops grouping entirely, and the
                    // paper loads as ungrouped.
                    dtGroup.Rows.Clear();
                }
            }
            // A single group is treated as no grouping, so GroupCount becomes 0 and the flat
            // branch runs.
            if (dtGroup.Rows.Count <= 1) dtGroup.Rows.Clear();
            ArrayList subject = new ArrayList();
            GroupCount = dtGroup.Rows.Count;
            if (dtGroup.Rows.Count > 1)
            {
                string PaperID1 = PublicVars.CurPaperID;
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    BaseNode group = TreeNodeHelper.AddGroup(tree, dtGroup.Rows[i]);
                    (group as GroupNode).PaperID = PaperID1;
                    DataTable dtSubjectQuestion;
                    if (PaperID != "")
                        dtSubjectQuestion = DbConnect.Select("Select swpq.*, c.SkipAnswersYN From vSwapQuestionGroup as a, "
                        + PublicVars.ESwapPaperQuestionAll + ", Question as c Where a.QuestionID=swpq.QuestionID And swpq.QuestionID=c.QuestionID And a.PaperID=swpq.PaperID And a.PaperID=" +
                        PubFuncs.ToGuid(PaperID) + " And c.SubjectID=" + PublicVars.CurPaperID + " And a.GroupNo="
                        + group.Id + " Order By a.OrderNo");
                    else
                        dtSubjectQuestion = DbConnect.Select("Select * From Question Where SubjectID=" + PublicVars.CurPaperID + " And ChildYN=False And GroupNo=" + group.Id + " Order By TestOrderNo");
                    foreach (DataRow dr in dtSubjectQuestion.Rows)
                    {
                        AddSwapQuestNode(tree, group, dr, PaperID);
                    }
                }
            }
            else
            {
                DataTable dSubjectQuestion;
                if (PaperID != "")
                    dSubjectQuestion = DbConnect.Select("Select Distinct swpq.*,b.SkipAnswersYN From " + PublicVars.ESwapPaperQuestionAll + ", Question as b Where swpq.QuestionID=b.QuestionID And swpq.PaperID=" +
                        PubFuncs.ToGuid(PaperID) + " And SubjectID=" + PublicVars.CurPaperID + " Order By OrderNo");
                else
                    dSubjectQuestion = DbConnect.Select("Select * From Question Where SubjectID=" + PublicVars.CurPaperID + " And ChildYN=False Order By TestOrderNo");
                foreach (DataRow dr in dSubjectQuestion.Rows)
                {
                    AddSwapQuestNode(tree, null, dr, PaperID);
                }
            }
            PubFuncs.ExpandAllNode(tree.Root);
            return subject;
        }

        /// <summary>
        /// Adds one question row to the tree. Child rows are skipped here, because they are loaded
        /// under their combo parent. A combo question gets its children queried and attached; a
        /// single question gets its answers filled by BuildQuestNode.
        /// </summary>
        private static void AddSwapQuestNode(PmtTree tree, Node parent, DataRow quest, string PaperID)
        {
            DataRow dr = quest;
            if (dr["ChildYN"].ToString() == "True") return;
            QuestionNode node = new QuestionNode(dr["QuestionID"].ToString());
            node.Descr = dr["QuestionNbr"].ToString();
            // A missing or non-numeric NoOfAnswers leaves the node's default in place.
            try
            {
                node.NoOfAnswers = Convert.ToInt16(dr["NoOfAnswers"]);
            }
            catch
            {
            }
            if (parent == null) tree.DataNodes.Add(node);
            else parent.Nodes.Add(node);
            if (dr["GroupYN"].ToString() == "True")
            {
                node.QuestionType = QuestionType.qtCombo;
                node.ParentID = "";
                DataTable subItem;
                if (PaperID != "")
                    subItem = DbConnect.Select("Select swpq.*, b.SkipAnswersYN From " + PublicVars.ESwapPaperQuestionAll + ", Question b Where swpq.QuestionID=b.QuestionID And PaperID=" +
                        PubFuncs.ToGuid(PaperID) + " And swpq.ParentID=" + PubFuncs.ToGuid(node.Id) + "And b.SubjectID=" + PublicVars.CurPaperID + " Order By OrderNo");
                else
                    subItem = DbConnect.Select("Select * FROM Question WHERE ParentID=" + PubFuncs.ToGuid(node.Id) + " And SubjectID=" + PublicVars.CurPaperID + " Order by TestOrderNo, ChildOrderNo");
                foreach (DataRow childDR in subItem.Rows)
                {
                    QuestionNode subItemNode = new QuestionNode(childDR["QuestionID"].ToString());
                    subItemNode.Descr = childDR["QuestionNbr"].ToString();
                    // Children carry their own ChildSwapYN flag. ItemDrag and SwapQuestions read
                    // the flag on the child's parent or on the child itself to decide whether it
                    // can move.
                    subItemNode.ChildSwapYN = childDR["ChildSwapYN"].ToString() == "True";
                    subItemNode.QuestionType = QuestionType.qtChild;
                    try
                    {
                        subItemNode.NoOfAnswers = Convert.ToInt16(childDR["NoOfAnswers"]);
                    }
                    catch
                    {
                    }
                    BuildQuestNode(childDR, subItemNode);
                    node.Nodes.Add(subItemNode);
                }
                // Appends the child count to the label, for example "12" with three children
                // becomes "12 (3)".
                node.Descr += " (" + node.Nodes.Count.ToString() + ")";
            }
            else
            {
                node.QuestionType = QuestionType.qtSingle;
                // Single questions are always movable; only children can be pinned by ChildSwapYN.
                node.ChildSwapYN = true;
                BuildQuestNode(dr, node);
            }
        }

        /// <summary>
        /// Copies answer mapping and swap flags from a row into the node. Each AnswerN that is
        /// missing or not an int falls back to its own letter (A to E). Missing swap flags keep the
        /// node's default. TheAnswer has no fallback, so a bad value there throws to the caller.
        /// </summary>
        private static void BuildQuestNode(DataRow dr, QuestionNode node)
        {
            node.SkipAnswers = (dr["SkipAnswersYN"].ToString() == "True");
            try
            {
                node.A1 = QUtils.ChangeToABC((int)dr["Answer1"]);
            }
            catch
            {
                node.A1 = "A";
            }
            try
            {
                node.A2 = QUtils.ChangeToABC((int)dr["Answer2"]);
            }
            catch
            {
                node.A2 = "B";
            }
            try
            {
                node.A3 = QUtils.ChangeToABC((int)dr["Answer3"]);
            }
            catch
            {
                node.A3 = "C";
            }
            try
            {
                node.A4 = QUtils.ChangeToABC((int)dr["Answer4"]);
            }
            catch
            {
                node.A4 = "D";
            }
            try
            {
                node.A5 = QUtils.ChangeToABC((int)dr["Answer5"]);
            }
            catch
            {
                node.A5 = "E";
            }
            try
            {
                node.A1Swap = (dr["Answer1SwapYN"].ToString() == "True");
            }
            catch
            {
            }
            try
            {
                node.A2Swap = (dr["Answer2SwapYN"].ToString() == "True");
            }
            catch
            {
            }
            try
            {
                node.A3Swap = (dr["Answer3SwapYN"].ToString() == "True");
            }
            catch
            {
            }
            try
            {
                node.A4Swap = (dr["Answer4SwapYN"].ToString() == "True");
            }
            catch
            {
            }
            try
            {
                node.A5Swap = (dr["Answer5SwapYN"].ToString() == "True");
            }
            catch
            {
            }
            node.TheAnswer = QUtils.ChangeToABC((int)dr["TheAnswer"]);
        }

        private void tvSwap_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only question nodes can be dragged. A child question can move only when its combo
            // parent allows child swapping.
            if (!(tvSwap.SelectedDataNode is QuestionNode)) return;
            QuestionNode xx = tvSwap.SelectedDataNode as QuestionNode;
            if (xx.QuestionType == QuestionType.qtChild)
                if (!(xx.Parent as QuestionNode).ChildSwapYN) return;
            TreeNodeAdv[] nodes = new TreeNodeAdv[tvSwap.SelectedNodes.Count];
            tvSwap.SelectedNodes.CopyTo(nodes, 0);
            tvSwap.DoDragDrop(nodes, DragDropEffects.Move);
        }

        private void tvSwap_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            // With several groups, or when a child question is dragged, a drop is allowed only
            // under the same parent. The target parent is the hovered node itself when it is a
            // subject or group node, otherwise the hovered node's parent. Without groups,
            // top-level questions can go anywhere.
            if (GroupCount > 1 || (tvSwap.SelectedNode.Tag as QuestionNode).QuestionType == QuestionType.qtChild)
            {
                string s;
                if (tvSwap.DropPosition.Node == null)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    if (tvSwap.DropPosition.Node.Tag is SubjectNode || tvSwap.DropPosition.Node.Tag is GroupNode)
                        s = (tvSwap.DropPosition.Node.Tag as Node).Id;
                    else
                        s = (tvSwap.DropPosition.Node.Parent.Tag as Node).Id;
                    if (!(tvSwap.SelectedNode.Parent.Tag as Node).Id.Equals(s))
                        e.Effect = DragDropEffects.None;
                }
            }
        }

        private void tvSwap_DragDrop(object sender, DragEventArgs e)
        {
            Node dropNode = null;
            try
            {
                // DropPosition.Node is null when dropping on empty space; the empty catch leaves
                // dropNode null, and the nodes then go into the root collection.
                dropNode = tvSwap.DropPosition.Node.Tag as BaseNode;
            }
            catch
            {
            }
            TreeNodeAdv[] nodes = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            if (dropNode is QuestionNode)
            {
                // A drop on a child question is redirected to its combo parent, so the moved nodes
                // land in the list that holds that parent.
                if ((dropNode as QuestionNode).QuestionType == QuestionType.qtChild) dropNode = dropNode.Parent;
            }
            System.Collections.ObjectModel.Collection<Node> col;
            if (dropNode is SubjectNode || dropNode is GroupNode)
            {
                col = dropNode.Nodes;
            }
            else
                if (dropNode != null && dropNode.Parent != null) col = dropNode.Parent.Nodes;
                else col = tvSwap.DataNodes;
            ArrayList arr = new ArrayList(nodes);
            // Nothing happens if every node of the target list is being moved, or if the drop
            // lands on one of the dragged nodes.
            if (nodes.Length == col.Count || arr.Contains(tvSwap.DropPosition.Node)) return;
                int idx;
                foreach (TreeNodeAdv itm in nodes)
                {
                    col.Remove(itm.Tag as Node);
                }
                tvSwap.Invalidate(true);
                // Insertion starts at the drop node's index, read after removal; when that index
                // is out of range it falls back to the last index. Dropped nodes keep their
                // relative order. A drop on a subject or group node appends them to its end
                // instead.
                if (dropNode != null && dropNode.Index < col.Count) idx = dropNode.Index;
                else idx = col.Count - 1;
                foreach (TreeNodeAdv itm in nodes)
                {
                    if (dropNode is SubjectNode || dropNode is GroupNode)
                        col.Add(itm.Tag as Node);
                    else
                        col.Insert(idx++, itm.Tag as Node);
                }
                // Renumbers OrderNo for display and for SaveQuestion, which writes IntOrder.
                PubFuncs.ReOrderQuest(tvSwap);
            bModified = true;
        }

        private void mnuitmManualSwapAnswers_Click(object sender, EventArgs e)
        {
            SwapAnswers editor = new SwapAnswers();
            // Assumes the selected node is a QuestionNode; the dialog edits that node's answer
            // mapping directly.
            editor.NoOfAnswers = System.Convert.ToInt16((tvSwap.SelectedDataNode as TreeHelper.QuestionNode).NoOfAnswers);
            editor.quest = tvSwap.SelectedDataNode as TreeHelper.QuestionNode;
            DialogResult data = ShowForm(editor);
        }

        /// <summary>
        /// Shuffles answer positions of one non-combo question. Each position i below NoOfAnswers
        /// is swapped with a random position idx, but only when both are flagged swappable. Fixed
        /// positions keep their letter. Nothing changes when answer swapping is off globally or the
        /// question skips answers.
        /// </summary>
        private static void SwapAns(Node scr)
        {
            if (!(scr is QuestionNode)) return;
            QuestionNode qn = scr as QuestionNode;
            if (qn.QuestionType == QuestionType.qtCombo) return;
            if (PublicVars.NoSwapAnswers) return;
            if (qn.SkipAnswers) return;
            bool[] check = new bool[] { qn.A1Swap, qn.A2Swap, qn.A3Swap, qn.A4Swap, qn.A5Swap };
            string[] res = new string[] { qn.A1, qn.A2, qn.A3, qn.A4, qn.A5 };
            int idx;
            int count = (scr as QuestionNode).NoOfAnswers;
            string dum;
            for (int i = 0; i < count; i++)
            {
                idx = rand.Next(count);
                if (i != idx && check[i] && check[idx])
                {
                    dum = res[i];
                    res[i] = res[idx];
                    res[idx] = dum;
                }
            }
            qn.A1 = res[0]; qn.A2 = res[1]; qn.A3 = res[2]; qn.A4 = res[3]; qn.A5 = res[4];
        }

        /// <summary>
        /// Recursively shuffles a node list in place. Each question first gets its answers shuffled
        /// and its children shuffled, then is exchanged with a random sibling r. A child question
        /// flagged not to swap is skipped before recursion and exchange.
        /// </summary>
        private static void SwapQuestions(Collection<Node> list)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (list[i] is QuestionNode)
                {
                    SwapAns(list[i]);
                    if ((list[i] as QuestionNode).QuestionType == QuestionType.qtChild)
                        if (!(list[i] as QuestionNode).ChildSwapYN)
                            continue;
                }
                SwapQuestions(list[i].Nodes);
                int r = rand.Next(list.Count);
                // Because && binds tighter than ||, the exchange is skipped when r equals i, or
                // when item i is not a group and item r is a child question that may not move.
                if (!(list[i] is GroupNode) &&
                    (!(list[r] as QuestionNode).ChildSwapYN && (list[r] as QuestionNode).QuestionType == QuestionType.qtChild) ||
                    i == r)
                    continue;
                Node tmp1 = list[i], tmp2 = list[r];
                int f = tmp1.Index, s = tmp2.Index;
                // Removes both nodes, then puts tmp2 at tmp1's former index and tmp1 at tmp2's
                // former index. Either one is appended when its index is at or past the end of the
                // shortened list.
                list.Remove(tmp1); list.Remove(tmp2);
                if (f < list.Count - 1)
                    list.Insert(f, tmp2);
                else
                    list.Add(tmp2);
                if (s < list.Count - 1)
                    list.Insert(s, tmp1);
                else
                    list.Add(tmp1);
            }
        }
        /// <summary>
        /// Shuffles the whole swap tree, renumbers and expands it, then rebalances correct letters
        /// with DistAnswers.
        /// </summary>
        public static void RandomSwap(ref PmtTree tree, int GroupCount)
        {
            string Item = Config.ReadSetting("SwapGroup");
            // With several groups and the SwapGroup setting not "1", questions shuffle only inside
            // their own group and the groups keep their places. Otherwise the top-level list,
            // groups included, is shuffled too.
            if (GroupCount > 1 && Item != "1")
            {
                foreach (Node gn in tree.DataNodes)
                {
                    SwapQuestions(gn.Nodes);
                }
            }
            else
                SwapQuestions(tree.DataNodes);
            PubFuncs.ReOrderQuest(tree);
            PubFuncs.ExpandAllNode(tree.Root);
            DistAnswers(ref tree);
        }

        /// <summary>
        /// Counts correct answers per letter across the subtree, mapping 'A' to index 0 by
        /// subtracting 65. An empty SwapAnswer counts as 'A'. Combo nodes are not counted, but
        /// their children are reached through recursion.
        /// </summary>
        private static int[] CountAnswers(Collection<Node> nodes)
        {
            int[] count = new int[PublicVars.NoOfAnswers];
            int[] cc = new int[PublicVars.NoOfAnswers];
            QuestionNode qnd;
            string ss;
            foreach (Node nd in nodes)
            {
                if (nd is QuestionNode)
                {
                    qnd = nd as QuestionNode;
                    if (qnd.QuestionType != QuestionType.qtCombo)
                    {
                        ss = qnd.SwapAnswer == "" ? "A" : qnd.SwapAnswer;
                        count[ss[0] - 65]++;
                    }
                }
                cc = CountAnswers(nd.Nodes);
                for (int i = 0; i < PublicVars.NoOfAnswers; i++) count[i] += cc[i];
            }
            return count;
        }

        /// <summary>
        /// Collects every non-combo question in the subtree, depth first, as candidates for
        /// rebalancing.
        /// </summary>
        private static ArrayList GetQuestions(Collection<Node> nodes)
        {
            ArrayList arr = new ArrayList();
            QuestionNode qnd;
            foreach (Node nd in nodes)
            {
                if (nd is QuestionNode)
                {
                    qnd = nd as QuestionNode;
                    if (qnd.QuestionType != QuestionType.qtCombo)
                    {
                        arr.Add(qnd);
                    }
                }
                arr.AddRange(GetQuestions(nd.Nodes));
            }
            return arr;
        }

        /// <summary>
        /// True only when every letter has at least RealNumOfQuests / NoOfAnswers correct answers,
        /// using integer division. For example, 22 questions over 4 letters needs at least 5 each.
        /// </summary>
        private static bool CheckAnswers(int[] aaa)
        {
            bool ok = true;
            for (int i = 0; i < aaa.Length; i++)
            {
                if (aaa[i] < (PublicVars.RealNumOfQuests / PublicVars.NoOfAnswers)) ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Evens out how often each letter is the correct one. It visits random questions, each at
        /// most once, until CheckAnswers holds or no candidates remain. When a question's correct
        /// letter r is over the average and position r is swappable, it swaps r with the first
        /// swappable position below average. Example: avg 5 with A = 8 and B = 3, a question
        /// answered A trades A1/A2, leaving A = 7 and B = 4.
        /// </summary>
        private static void DistAnswers(ref PmtTree tree)
        {
            if (PublicVars.NoSwapAnswers) return;
            int[] countAns = CountAnswers(tree.DataNodes);
            ArrayList arrQ = GetQuestions(tree.DataNodes);
            QuestionNode qn;
            Random ra = new Random();
            int avg = PublicVars.RealNumOfQuests / PublicVars.NoOfAnswers;
            int r;
            while (arrQ.Count > 0 && !CheckAnswers(countAns))
            {
                qn = arrQ[ra.Next(arrQ.Count - 1)] as QuestionNode;
                // Questions that skip answers are dropped without counting as a change.
                if (qn.SkipAnswers)
                {
                    arrQ.Remove(qn);
                    continue;
                }
                bool[] res = new bool[] { qn.A1Swap, qn.A2Swap, qn.A3Swap, qn.A4Swap, qn.A5Swap };
                string[] ans = new string[] { qn.A1, qn.A2, qn.A3, qn.A4, qn.A5 };
                // Converts the current correct letter to an index, 'A' to 0; an empty value is
                // treated as 0.
                r = qn.SwapAnswer != "" ? (qn.SwapAnswer[0] - 65) : 0;
                if (countAns[r] > avg && res[r])
                {
                    string dum;
                    for (int i = 0; i < qn.NoOfAnswers; i++)
                    {
                        if (i != r && res[i] && countAns[i] < avg)
                        {
                            dum = ans[i];
                            ans[i] = ans[r];
                            ans[r] = dum;
                            qn.A1 = ans[0]; qn.A2 = ans[1]; qn.A3 = ans[2]; qn.A4 = ans[3];
                            qn.A5 = ans[4];
                            countAns[i]++;
                            countAns[r]--;
                            break;
                        }
                    }
                }
                arrQ.Remove(qn);
            }

        }

        private void bnRandom_Click(object sender, EventArgs e)
        {
            RandomSwap(ref tvSwap, GroupCount);
            bModified = true;
        }

        /// <summary>
        /// Writes every question's order, and for non-combo questions the answer mapping, back to
        /// SwapPaperQuestion. Letters convert to numbers by subtracting 64, so 'A' becomes 1 and
        /// 'E' becomes 5. The recursion reaches grouped and child questions.
        /// </summary>
        public static void SaveQuestion(Collection<Node> nodes, string PaperID)
        {
            string ss;
            foreach (Node nd in nodes)
            {
                if (nd is QuestionNode)
                {
                    QuestionNode qn = nd as QuestionNode;
                    ss = " ";
                    if (qn.QuestionType != QuestionType.qtCombo)
                    {
                        ss = ",Answer1=" + ((int)(qn.A1[0]) - 64).ToString()
                            + ",Answer2=" + ((int)(qn.A2[0]) - 64).ToString()
                            + ",Answer3=" + ((int)(qn.A3[0]) - 64).ToString()
                            + ",Answer4=" + ((int)(qn.A4[0]) - 64).ToString()
                            + ",Answer5=" + ((int)(qn.A5[0]) - 64).ToString() + " ";
                    }
                    DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=" + qn.IntOrder +
                        ss + "Where PaperID=" + PubFuncs.ToGuid(PaperID) +
                        " And QuestionID=" + PubFuncs.ToGuid(qn.Id));
                }
                SaveQuestion(nd.Nodes, PaperID);
            }
        }

        protected override void RunCmdDefault()
        {
            // Question rows are updated before the stored procedures run, in the order delete
            // procedure, insert, add procedure.
            SaveQuestion(tvSwap.DataNodes, PaperID);
            DbConnect.ExecSql("Exec proc_HoanviDel ?,?",
                new OleDbParameter("@CurPaper", "" + PublicVars.CurPaper), new OleDbParameter("@Made", "" + made));
            try
            {
                // A failing insert is swallowed, so the add procedure still runs.
                DbConnect.ExecSql("Insert Into dethi values(?,?)",
                    new OleDbParameter("@CurPaper", "" + PublicVars.CurPaper), new OleDbParameter("@Made", "" + made));
            }
            catch{}
            DbConnect.ExecSql("Exec proc_HoanviAdd ?,?",
                new OleDbParameter("@CurPaper", "" + PublicVars.CurPaper), new OleDbParameter("@Made", "" + made));
            MsgBox.Show("Đã lưu xong đề thi!");
        }

        private void bnSave_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void ESwapPaperEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then closes; No closes without saving; Cancel keeps the form open.
            if (bModified)
            {
                DialogResult rs = MsgBox.Show("Đề thi đã sửa, lưu lại không?", MsgBoxButton.YesNoCancel);
                if (rs == DialogResult.Yes) bnSave_Click(null, null);
                else if (rs == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bnPrintInfo_Click(object sender, EventArgs e)
        {
            Report repp = new Report();
            repp.ShowTTDeHoanvi(PaperID);
        }

        private void bnPrintStd_Click(object sender, EventArgs e)
        {
            PrintStdSwap print = new PrintStdSwap();
            // Both print buttons open the same dialog for this one paper; SwapOrStd selects the
            // standard or the swapped version.
            print.PaperIDs = new string[1] { PaperID };
            print.SwapOrStd = "Std";
            DialogResult data = ShowForm(print);
        }

        private void bnPrint_Click(object sender, EventArgs e)
        {
            PrintStdSwap print = new PrintStdSwap();
            print.PaperIDs = new string[1] { PaperID };
            print.SwapOrStd = "Swap";
            DialogResult data = ShowForm(print);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is null when none were added.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESwapEditor));
            TreeColumn treeColumn1 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn2 = new Aga.Controls.Tree.TreeColumn();
            TreeModel treeModel1 = new Aga.Controls.Tree.TreeModel();
            TreeColumn treeColumn3 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn4 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn5 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn6 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn7 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn8 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn9 = new Aga.Controls.Tree.TreeColumn();
            TreeColumn treeColumn10 = new Aga.Controls.Tree.TreeColumn();
            TreeModel treeModel2 = new Aga.Controls.Tree.TreeModel();
            this.split0 = new System.Windows.Forms.SplitContainer();
            this.lblSwapNbr = new PmtSoft.Windows.Forms.PmtLabel();
            this.pmtLabel1 = new PmtSoft.Windows.Forms.PmtLabel();
            this.split1 = new System.Windows.Forms.SplitContainer();
            this.split2 = new System.Windows.Forms.SplitContainer();
            this.tvStd = new Aga.Controls.Tree.PmtTree();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.lNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bnPrintStd = new System.Windows.Forms.Button();
            this.split3 = new System.Windows.Forms.SplitContainer();
            this.tvSwap = new Aga.Controls.Tree.PmtTree();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.rNbrNode = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox8 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox9 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.bnExit = new System.Windows.Forms.Button();
            this.bnPrint = new System.Windows.Forms.Button();
            this.bnSave = new System.Windows.Forms.Button();
            this.bnPrintInfo = new System.Windows.Forms.Button();
            this.bnRandom = new System.Windows.Forms.Button();
            this.popupMain = new PmtSoft.Windows.Forms.PmtContextMenu();
            this.mnuitmAutoSwapAnswers = new System.Windows.Forms.MenuItem();
            this.mnuitmManualSwapAnswers = new System.Windows.Forms.MenuItem();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.lblTitle.SuspendLayout();
            this.split0.Panel1.SuspendLayout();
            this.split0.Panel2.SuspendLayout();
            this.split0.SuspendLayout();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.split3.Panel1.SuspendLayout();
            this.split3.Panel2.SuspendLayout();
            this.split3.SuspendLayout();
            this.SuspendLayout();
            // 
            // shadow
            // 
            this.shadow.Size = new System.Drawing.Size(784, 20);
            this.shadow.Text = "Hoán Vị Câu Hỏi Đề Thi";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "");
            this.images.Images.SetKeyName(5, "");
            this.images.Images.SetKeyName(6, "");
            this.images.Images.SetKeyName(7, "");
            this.images.Images.SetKeyName(8, "");
            this.images.Images.SetKeyName(9, "");
            this.images.Images.SetKeyName(10, "");
            this.images.Images.SetKeyName(11, "");
            this.images.Images.SetKeyName(12, "");
            this.images.Images.SetKeyName(13, "");
            this.images.Images.SetKeyName(14, "");
            this.images.Images.SetKeyName(15, "");
            this.images.Images.SetKeyName(16, "");
            this.images.Images.SetKeyName(17, "");
            this.images.Images.SetKeyName(18, "");
            this.images.Images.SetKeyName(19, "");
            this.images.Images.SetKeyName(20, "");
            this.images.Images.SetKeyName(21, "");
            this.images.Images.SetKeyName(22, "");
            this.images.Images.SetKeyName(23, "");
            this.images.Images.SetKeyName(24, "");
            this.images.Images.SetKeyName(25, "");
            this.images.Images.SetKeyName(26, "");
            this.images.Images.SetKeyName(27, "");
            this.images.Images.SetKeyName(28, "");
            this.images.Images.SetKeyName(29, "");
            this.images.Images.SetKeyName(30, "");
            this.images.Images.SetKeyName(31, "");
            this.images.Images.SetKeyName(32, "");
            // 
            // bnExit1
            // 
            this.bnExit1.Visible = false;
            // 
            // bnOK1
            // 
            this.bnOK1.Visible = false;
            // 
            // panelHeader
            // 
            this.panelHeader.Size = new System.Drawing.Size(794, 20);
            // 
            // stInfo
            // 
            this.stInfo.Location = new System.Drawing.Point(0, 26);
            this.stInfo.Size = new System.Drawing.Size(794, 0);
            // 
            // statusBarPanel2
            // 
            this.statusBarPanel2.Width = 674;
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(784, 20);
            this.lblTitle.Text = "Hoán Vị Câu Hỏi Đề Thi";
            // 
            // split0
            // 
            this.split0.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.split0.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.split0.IsSplitterFixed = true;
            this.split0.Location = new System.Drawing.Point(0, 26);
            this.split0.Name = "split0";
            this.split0.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split0.Panel1
            // 
            this.split0.Panel1.Controls.Add(this.lblSwapNbr);
            this.split0.Panel1.Controls.Add(this.pmtLabel1);
            // 
            // split0.Panel2
            // 
            this.split0.Panel2.Controls.Add(this.split1);
            this.split0.Size = new System.Drawing.Size(794, 549);
            this.split0.SplitterDistance = 27;
            this.split0.TabIndex = 2;
            // 
            // lblSwapNbr
            // 
            this.lblSwapNbr.AutoSize = true;
            this.lblSwapNbr.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblSwapNbr.FontShadow = System.Drawing.Color.Transparent;
            this.lblSwapNbr.ForeColor = System.Drawing.Color.Navy;
            this.lblSwapNbr.Location = new System.Drawing.Point(291, 8);
            this.lblSwapNbr.Name = "lblSwapNbr";
            this.lblSwapNbr.Size = new System.Drawing.Size(81, 13);
            this.lblSwapNbr.TabIndex = 1;
            this.lblSwapNbr.Text = "Đề thi hoán vị: ";
            // 
            // pmtLabel1
            // 
            this.pmtLabel1.AutoSize = true;
            this.pmtLabel1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pmtLabel1.FontShadow = System.Drawing.Color.Transparent;
            this.pmtLabel1.ForeColor = System.Drawing.Color.Navy;
            this.pmtLabel1.Location = new System.Drawing.Point(8, 8);
            this.pmtLabel1.Name = "pmtLabel1";
            this.pmtLabel1.Size = new System.Drawing.Size(68, 13);
            this.pmtLabel1.TabIndex = 0;
            this.pmtLabel1.Text = "Đề thi chuẩn";
            // 
            // split1
            // 
            this.split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split1.Location = new System.Drawing.Point(0, 0);
            this.split1.Name = "split1";
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.split2);
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.Controls.Add(this.split3);
            this.split1.Panel2.Resize += new System.EventHandler(this.split1_Panel2_Resize);
            this.split1.Size = new System.Drawing.Size(794, 518);
            this.split1.SplitterDistance = 250;
            this.split1.TabIndex = 3;
            // 
            // split2
            // 
            this.split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split2.IsSplitterFixed = true;
            this.split2.Location = new System.Drawing.Point(0, 0);
            this.split2.Name = "split2";
            this.split2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.Controls.Add(this.tvStd);
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.Controls.Add(this.bnPrintStd);
            this.split2.Size = new System.Drawing.Size(250, 518);
            this.split2.SplitterDistance = 461;
            this.split2.TabIndex = 0;
            // 
            // tvStd
            // 
            this.tvStd.BackColor = System.Drawing.SystemColors.Window;
            this.tvStd.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn1.BgColor = System.Drawing.Color.White;
            treeColumn1.Header = "";
            treeColumn1.Width = 20;
            treeColumn2.BgColor = System.Drawing.Color.White;
            treeColumn2.Header = "Mã câu hỏi/Môn";
            treeColumn2.Width = 200;
            this.tvStd.Columns.Add(treeColumn1);
            this.tvStd.Columns.Add(treeColumn2);
            this.tvStd.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvStd.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvStd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvStd.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvStd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvStd.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvStd.ForeColor = System.Drawing.Color.Navy;
            this.tvStd.FullRowSelect = true;
            this.tvStd.GridLineColor = System.Drawing.Color.LightGray;
            this.tvStd.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvStd.KeepNodesExpanded = true;
            this.tvStd.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvStd.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvStd.Location = new System.Drawing.Point(0, 0);
            this.tvStd.MainColumn = 1;
            this.tvStd.Model = treeModel1;
            this.tvStd.Name = "tvStd";
            this.tvStd.NodeControls.Add(this.nodeTextBox1);
            this.tvStd.NodeControls.Add(this.lNbrNode);
            this.tvStd.SelectedNode = null;
            this.tvStd.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvStd.ShowColumnHeader = true;
            this.tvStd.ShowGrid = true;
            this.tvStd.ShowNodeToolTips = true;
            this.tvStd.Size = new System.Drawing.Size(250, 461);
            this.tvStd.TabIndex = 0;
            this.tvStd.Text = "pmtTree1";
            this.tvStd.UseColumns = true;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "NullString";
            this.nodeTextBox1.MaskedTexBox = null;
            // 
            // lNbrNode
            // 
            this.lNbrNode.Column = 1;
            this.lNbrNode.DataPropertyName = "Descr";
            this.lNbrNode.MaskedTexBox = null;
            // 
            // bnPrintStd
            // 
            this.bnPrintStd.ForeColor = System.Drawing.Color.Navy;
            this.bnPrintStd.Location = new System.Drawing.Point(12, 15);
            this.bnPrintStd.Name = "bnPrintStd";
            this.bnPrintStd.Size = new System.Drawing.Size(99, 23);
            this.bnPrintStd.TabIndex = 0;
            this.bnPrintStd.Text = "In đề chuẩn";
            this.bnPrintStd.UseVisualStyleBackColor = true;
            this.bnPrintStd.Click += new System.EventHandler(this.bnPrintStd_Click);
            // 
            // split3
            // 
            this.split3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.split3.IsSplitterFixed = true;
            this.split3.Location = new System.Drawing.Point(0, 0);
            this.split3.Name = "split3";
            this.split3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split3.Panel1
            // 
            this.split3.Panel1.Controls.Add(this.tvSwap);
            // 
            // split3.Panel2
            // 
            this.split3.Panel2.Controls.Add(this.bnExit);
            this.split3.Panel2.Controls.Add(this.bnPrint);
            this.split3.Panel2.Controls.Add(this.bnSave);
            this.split3.Panel2.Controls.Add(this.bnPrintInfo);
            this.split3.Panel2.Controls.Add(this.bnRandom);
            this.split3.Size = new System.Drawing.Size(540, 518);
            this.split3.SplitterDistance = 461;
            this.split3.TabIndex = 1;
            // 
            // tvSwap
            // 
            this.tvSwap.AllowDrop = true;
            this.tvSwap.BackColor = System.Drawing.SystemColors.Window;
            this.tvSwap.BgHeaderColor = System.Drawing.SystemColors.Control;
            treeColumn3.BgColor = System.Drawing.Color.White;
            treeColumn3.Header = "";
            treeColumn3.Width = 30;
            treeColumn4.BgColor = System.Drawing.Color.White;
            treeColumn4.Header = "Mã câu hỏi/Môn";
            treeColumn4.Width = 150;
            treeColumn5.BgColor = System.Drawing.Color.Gainsboro;
            treeColumn5.Header = "Đáp án";
            treeColumn5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.BgColor = System.Drawing.Color.White;
            treeColumn6.Header = "1";
            treeColumn6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn6.Width = 30;
            treeColumn7.BgColor = System.Drawing.Color.White;
            treeColumn7.Header = "2";
            treeColumn7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn7.Width = 30;
            treeColumn8.BgColor = System.Drawing.Color.White;
            treeColumn8.Header = "3";
            treeColumn8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn8.Width = 30;
            treeColumn9.BgColor = System.Drawing.Color.White;
            treeColumn9.Header = "4";
            treeColumn9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn9.Width = 30;
            treeColumn10.BgColor = System.Drawing.Color.White;
            treeColumn10.Header = "5";
            treeColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            treeColumn10.Width = 30;
            this.tvSwap.Columns.Add(treeColumn3);
            this.tvSwap.Columns.Add(treeColumn4);
            this.tvSwap.Columns.Add(treeColumn5);
            this.tvSwap.Columns.Add(treeColumn6);
            this.tvSwap.Columns.Add(treeColumn7);
            this.tvSwap.Columns.Add(treeColumn8);
            this.tvSwap.Columns.Add(treeColumn9);
            this.tvSwap.Columns.Add(treeColumn10);
            this.tvSwap.ColumnTextColor = System.Drawing.Color.Navy;
            this.tvSwap.ColumnTextFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.tvSwap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tvSwap.DarkHeadLineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSwap.DragDropMarkColor = System.Drawing.Color.Black;
            this.tvSwap.ForeColor = System.Drawing.Color.Navy;
            this.tvSwap.FullRowSelect = true;
            this.tvSwap.GridLineColor = System.Drawing.Color.LightGray;
            this.tvSwap.GridLineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.tvSwap.KeepNodesExpanded = true;
            this.tvSwap.LightHeadLineColor = System.Drawing.SystemColors.ControlLightLight;
            this.tvSwap.LineColor = System.Drawing.SystemColors.ControlDark;
            this.tvSwap.Location = new System.Drawing.Point(0, 0);
            this.tvSwap.MainColumn = 1;
            this.tvSwap.Model = treeModel2;
            this.tvSwap.Name = "tvSwap";
            this.tvSwap.NodeControls.Add(this.nodeTextBox3);
            this.tvSwap.NodeControls.Add(this.rNbrNode);
            this.tvSwap.NodeControls.Add(this.nodeTextBox5);
            this.tvSwap.NodeControls.Add(this.nodeTextBox6);
            this.tvSwap.NodeControls.Add(this.nodeTextBox7);
            this.tvSwap.NodeControls.Add(this.nodeTextBox8);
            this.tvSwap.NodeControls.Add(this.nodeTextBox9);
            this.tvSwap.NodeControls.Add(this.nodeTextBox10);
            this.tvSwap.SelectedNode = null;
            this.tvSwap.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.MultiSameParent;
            this.tvSwap.ShowColumnHeader = true;
            this.tvSwap.ShowGrid = true;
            this.tvSwap.ShowNodeToolTips = true;
            this.tvSwap.Size = new System.Drawing.Size(540, 461);
            this.tvSwap.TabIndex = 1;
            this.tvSwap.Text = "pmtTree2";
            this.tvSwap.UseColumns = true;
            this.tvSwap.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvSwap_ItemDrag);
            this.tvSwap.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragDrop);
            this.tvSwap.DragOver += new System.Windows.Forms.DragEventHandler(this.tvSwap_DragOver);
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.DataPropertyName = "OrderNo";
            this.nodeTextBox3.MaskedTexBox = null;
            this.nodeTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rNbrNode
            // 
            this.rNbrNode.Column = 1;
            this.rNbrNode.DataPropertyName = "Descr";
            this.rNbrNode.MaskedTexBox = null;
            // 
            // nodeTextBox5
            // 
            this.nodeTextBox5.Column = 2;
            this.nodeTextBox5.DataPropertyName = "SwapAnswer";
            this.nodeTextBox5.MaskedTexBox = null;
            this.nodeTextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox6
            // 
            this.nodeTextBox6.Column = 3;
            this.nodeTextBox6.DataPropertyName = "A1";
            this.nodeTextBox6.MaskedTexBox = null;
            this.nodeTextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox7
            // 
            this.nodeTextBox7.Column = 4;
            this.nodeTextBox7.DataPropertyName = "A2";
            this.nodeTextBox7.MaskedTexBox = null;
            this.nodeTextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox8
            // 
            this.nodeTextBox8.Column = 5;
            this.nodeTextBox8.DataPropertyName = "A3";
            this.nodeTextBox8.MaskedTexBox = null;
            this.nodeTextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox9
            // 
            this.nodeTextBox9.Column = 6;
            this.nodeTextBox9.DataPropertyName = "A4";
            this.nodeTextBox9.MaskedTexBox = null;
            this.nodeTextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nodeTextBox10
            // 
            this.nodeTextBox10.Column = 7;
            this.nodeTextBox10.DataPropertyName = "A5";
            this.nodeTextBox10.MaskedTexBox = null;
            this.nodeTextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // bnExit
            // 
            this.bnExit.ForeColor = System.Drawing.Color.Navy;
            this.bnExit.Location = new System.Drawing.Point(456, 15);
            this.bnExit.Name = "bnExit";
            this.bnExit.Size = new System.Drawing.Size(69, 23);
            this.bnExit.TabIndex = 5;
            this.bnExit.Text = "Thoát";
            this.bnExit.UseVisualStyleBackColor = true;
            this.bnExit.Click += new System.EventHandler(this.bnExit_Click);
            // 
            // bnPrint
            // 
            this.bnPrint.ForeColor = System.Drawing.Color.Navy;
            this.bnPrint.Location = new System.Drawing.Point(383, 15);
            this.bnPrint.Name = "bnPrint";
            this.bnPrint.Size = new System.Drawing.Size(69, 23);
            this.bnPrint.TabIndex = 4;
            this.bnPrint.Text = "In";
            this.bnPrint.UseVisualStyleBackColor = true;
            this.bnPrint.Click += new System.EventHandler(this.bnPrint_Click);
            // 
            // bnSave
            // 
            this.bnSave.ForeColor = System.Drawing.Color.Navy;
            this.bnSave.Location = new System.Drawing.Point(310, 15);
            this.bnSave.Name = "bnSave";
            this.bnSave.Size = new System.Drawing.Size(69, 23);
            this.bnSave.TabIndex = 3;
            this.bnSave.Text = "Lưu";
            this.bnSave.UseVisualStyleBackColor = true;
            this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
            // 
            // bnPrintInfo
            // 
            this.bnPrintInfo.ForeColor = System.Drawing.Color.Navy;
            this.bnPrintInfo.Location = new System.Drawing.Point(128, 15);
            this.bnPrintInfo.Name = "bnPrintInfo";
            this.bnPrintInfo.Size = new System.Drawing.Size(107, 23);
            this.bnPrintInfo.TabIndex = 2;
            this.bnPrintInfo.Text = "In thông tin hoán vị";
            this.bnPrintInfo.UseVisualStyleBackColor = true;
            this.bnPrintInfo.Click += new System.EventHandler(this.bnPrintInfo_Click);
            // 
            // bnRandom
            // 
            this.bnRandom.ForeColor = System.Drawing.Color.Navy;
            this.bnRandom.Location = new System.Drawing.Point(8, 15);
            this.bnRandom.Name = "bnRandom";
            this.bnRandom.Size = new System.Drawing.Size(119, 23);
            this.bnRandom.TabIndex = 1;
            this.bnRandom.Text = "Hoán vị ngẫu nhiên";
            this.bnRandom.UseVisualStyleBackColor = true;
            this.bnRandom.Click += new System.EventHandler(this.bnRandom_Click);
            // 
            // popupMain
            // 
            this.popupMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuitmAutoSwapAnswers,
            this.mnuitmManualSwapAnswers});
            // 
            // mnuitmAutoSwapAnswers
            // 
            this.mnuitmAutoSwapAnswers.Index = 0;
            this.mnuitmAutoSwapAnswers.Text = "Hoán vị ngẫu nhiên";
            // 
            // mnuitmManualSwapAnswers
            // 
            this.mnuitmManualSwapAnswers.Index = 1;
            this.mnuitmManualSwapAnswers.Text = "Hoán vị câu lựa chọn";
            this.mnuitmManualSwapAnswers.Click += new System.EventHandler(this.mnuitmManualSwapAnswers_Click);
            // 
            // ESwapEditor
            // 
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.split0);
            this.Name = "ESwapEditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Resize += new System.EventHandler(this.ESwapPaperEditor_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ESwapPaperEditor_FormClosing);
            this.Load += new System.EventHandler(this.ESwapPaperEditor_Load);
            this.Controls.SetChildIndex(this.LineLabel, 0);
            this.Controls.SetChildIndex(this.bnOK1, 0);
            this.Controls.SetChildIndex(this.bnExit1, 0);
            this.Controls.SetChildIndex(this.split0, 0);
            this.Controls.SetChildIndex(this.panelHeader, 0);
            this.Controls.SetChildIndex(this.stInfo, 0);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.lblTitle.ResumeLayout(false);
            this.split0.Panel1.ResumeLayout(false);
            this.split0.Panel1.PerformLayout();
            this.split0.Panel2.ResumeLayout(false);
            this.split0.ResumeLayout(false);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.split3.Panel1.ResumeLayout(false);
            this.split3.Panel2.ResumeLayout(false);
            this.split3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

    }
}
