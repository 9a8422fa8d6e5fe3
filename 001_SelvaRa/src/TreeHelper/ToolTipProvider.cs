using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace SelvaRa.TreeHelper
{
    /// <summary>
    /// Tooltip of a question node: the question's text. The static conn is the question database
    /// in use: the bank (System.dat) or the current exam's Data.dat.
    /// </summary>
    public class ToolTipProvider : IToolTipProvider
    {
        private static bool inBank;

        public static OleDbConnection conn
        {
            get { return inBank ? DbConnect.CnMain : DbConnect.Connection; }
            set { inBank = value != null && value == DbConnect.CnMain; }
        }

        public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
        {
            BaseNode item = node.Tag as BaseNode;
            if (item == null || conn == null) return null;
            try
            {
                DataTable tb = DbConnect.Select("Select Content From Question Where QuestionID=?", conn, new OleDbParameter("QuestionID", PubFuncs.ToGuid(item.Id)));
                if (tb.Rows.Count == 0 || tb.Rows[0][0] == DBNull.Value) return null;
                string text = Encoding.UTF8.GetString((byte[])tb.Rows[0][0]);
                if (text.StartsWith(@"{\rtf"))
                {
                    using (RichTextBox rtb = new RichTextBox())
                    {
                        rtb.Rtf = text;
                        text = rtb.Text;
                    }
                }
                return text.Trim();
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Tooltip of a paper node in the main window: its name and its subject in the bank.
    /// </summary>
    public class PaperToolTipProvider : IToolTipProvider
    {
        public string GetToolTip(TreeNodeAdv node, NodeControl nodeControl)
        {
            SubjectNode item = node.Tag as SubjectNode;
            if (item == null) return null;
            return string.IsNullOrEmpty(item.ParentDescr) ? item.Descr : item.Descr + "\n" + item.ParentDescr;
        }
    }
}
