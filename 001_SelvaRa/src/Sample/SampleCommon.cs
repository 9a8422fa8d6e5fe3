/*
 * Runs sample-paper database work through DbConnect: checking whether a paper may be deleted,
 * deleting it, and loading a subject's top-level questions into a PmtTree. Loading reads the
 * paper's group rows first and records their count in the shared static GroupCount. With more than
 * one group, it builds a group node per row and puts that group's questions beneath it; otherwise
 * it adds the questions straight to the root.
 */
namespace SelvaRa.Sample
{
    using SelvaRa.TreeHelper;
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Aga.Controls.Tree;

    using System.Data;
    using System.Data.OleDb;

    internal class SampleCommon
    {
        public static int GroupCount = 0;

        public static bool CheckDelete(string pid)
        {
            OleDbParameter param = new OleDbParameter("OK", OleDbType.Integer);
            param.Direction = ParameterDirection.Output;
            DbConnect.ExecSql("spSamplePaper_DeleteAllow", CommandType.StoredProcedure, new OleDbParameter[] { 
                new OleDbParameter("PaperID", pid), 
                param 
            });
            // The stored procedure writes its verdict to the output parameter, and deletion is
            // allowed only when that value comes back as zero.
            return (param.Value.ToString() == "0");
        }

        public static void Delete(string pid)
        {
            DbConnect.ExecSql("spSamplePaper_Delete", CommandType.StoredProcedure, new OleDbParameter[] { new OleDbParameter("PaperID", pid) });
        }

        public static ArrayList LoadSamplePaper(PmtTree tree, string SubjectID)
        {
            DataTable dt = DbConnect.Select("Select * From SamplePaperGroup Where PaperID=" + PubFuncs.ToGuid(SubjectID), new OleDbParameter[0]);
            ArrayList list = new ArrayList();
            GroupCount = dt.Rows.Count;
            // With zero or one group row, grouping is skipped and every non-child question goes
            // straight under the root.
            if (dt.Rows.Count > 1)
            {
                BaseNode node;
                int ii = 0;
                while (ii < dt.Rows.Count)
                {
                    node = TreeNodeHelper.AddGroup(tree, dt.Rows[ii]);
                    // Questions are matched to each group through the new node's Id, used as
                    // GroupNo, and ordered by TestOrderNo.
                    foreach (DataRow dr in DbConnect.Select("Select * From Question Where SubjectID=" + PubFuncs.ToGuid(SubjectID) + " And ChildYN=False And GroupNo=" + node.Id + " Order By TestOrderNo", new OleDbParameter[0]).Rows)
                    {
                        QuestionHelper.AddQuestNodeFull(tree, node, dr, null);
                    }
                    ii++;
                }
            }
            else
            {
                foreach (DataRow dr in DbConnect.Select("Select * From Question Where SubjectID=" + PubFuncs.ToGuid(SubjectID) + " And ChildYN=False Order By TestOrderNo", new OleDbParameter[0]).Rows)
                {
                    QuestionHelper.AddQuestNodeFull(tree, null, dr, null);
                }
            }
            PubFuncs.ExpandAllNode(tree.Root);
            return list;
        }
    }
}
