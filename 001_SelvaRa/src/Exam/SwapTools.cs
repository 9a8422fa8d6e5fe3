/*
 * Shuffles one stored paper. Questions are reordered by exchanging OrderNo values among rows that
 * may move, and answer texts are exchanged among slots flagged as swappable. The result is then
 * renumbered and written back to SwapPaperQuestion. The public SwapQuestions loads the paper's
 * rows, splits them by group number and by parent group question, and hands each set to the
 * private SwapQuestions, which also calls SwapAnswers on every row. All the randomness comes from
 * one shared Random.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

using Aga.Controls.Tree;

namespace SelvaRa.Exam
{
    class SwapTools
    {
        static readonly Random random = new Random();   // random from clock

        /// <summary>
        /// Group header rows keep their answers. Each slot i below NoOfAnswers is paired with a
        /// random slot, and the two texts trade places only when both slots are flagged swappable.
        /// With NoOfAnswers 4 and Answer2SwapYN false, the second answer never moves and the fifth
        /// slot is written back unchanged.
        /// </summary>
        static void SwapAnswers(ref DataRow q)
        {
            if (q["GroupYN"].ToString()=="True") return;
            bool[] sw = new bool[5]
                {
                    q["Answer1SwapYN"].ToString()=="True"
                    , q["Answer2SwapYN"].ToString()=="True"
                    , q["Answer3SwapYN"].ToString()=="True"
                    , q["Answer4SwapYN"].ToString()=="True"
                    , q["Answer5SwapYN"].ToString()=="True"
                };
            string[] a = new string[5]
                {
                    q["Answer1"].ToString()
                    , q["Answer2"].ToString()
                    , q["Answer3"].ToString()
                    , q["Answer4"].ToString()
                    , q["Answer5"].ToString()
                };
            int rnd;
            int n= (int)q["NoOfAnswers"];
            string t;
            Random r = random;
            for (int i = 0; i < n; i++)
            { 
                rnd = r.Next(n);
                if (i != rnd && sw[i] && sw[rnd])
                {
                    t=a[i];
                    a[i] = a[rnd];
                    a[rnd] = t;
                }
            }
            // update to q
            q["Answer1"] = a[0];
            q["Answer2"] = a[1];
            q["Answer3"] = a[2];
            q["Answer4"] = a[3];
            q["Answer5"] = a[4];
        }

        /// <summary>
        /// rnd is drawn before the child check, so a fixed child still uses up a random number. A
        /// row can be exchanged more than once in a single pass, because a later index can pick it
        /// again.
        /// </summary>
        static void SwapQuestions(DataRow[] drs)
        {
            int rnd, tmporder;
            Random r = random;
            for (int i = 0; i < drs.Length; i++)
            {
                SwapAnswers(ref drs[i]);
                rnd = r.Next(drs.Length);
                if (drs[i]["ChildYN"].ToString()=="True" && drs[i]["ChildSwapYN"].ToString()=="False") continue;
                // A movable row may trade places with a non-child, or with a child when that
                // child's ChildSwapYN allows it; only OrderNo values are exchanged, so the set of order
                // numbers is unchanged.
                if (i != rnd && (drs[rnd]["ChildYN"].ToString() == "False" || drs[rnd]["ChildSwapYN"].ToString() == "True"))
                {
                    tmporder = (int)drs[i]["OrderNo"];
                    drs[i]["OrderNo"] = drs[rnd]["OrderNo"];
                    drs[rnd]["OrderNo"] = tmporder;
                }
            }
        }

        public static void SwapQuestions(string paper)
        {
            // A missing row or a GroupCount that cannot be cast is swallowed and leaves 0; a count
            // of 0 or 1 means the paper is shuffled as a single block.
            int grp = 0;
            try { grp = (int)DbConnect.Select("Select GroupCount From Subject Where SubjectID=" + PublicVars.CurPaperID).Rows[0][0]; }
            catch { }
            if (grp < 2) grp = 0;

            DataTable tb = DbConnect.Select("Select swpq.*, GroupNo From " + PublicVars.ESwapPaperQuestionAll + ", Question q Where q.QuestionID=swpq.QuestionID And PaperID=" + PubFuncs.ToGuid(paper) + "And q.SubjectID=" + PublicVars.CurPaperID + " Order By swpq.OrderNo");
            DataRow[] drs,drs1;
            // Top-level rows are shuffled together, and then the children of each group question
            // are shuffled only among themselves.
            if (grp == 0)
            {
                drs = tb.Select("ChildYN=False");
                SwapQuestions(drs);
                drs = tb.Select("GroupYN=True");
                foreach (DataRow dr in drs)
                {
                    drs1 = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')");
                    SwapQuestions(drs1);
                }
            }
            else
            {
                // In grouped mode, top-level rows move only within their own GroupNo, so the group
                // blocks keep their sequence; rows with a GroupNo outside 1 to grp are left in
                // place.
                for (int i = 1; i <= grp; i++)
                {
                    drs = tb.Select("GroupNo=" + i + " And ChildYN=False");
                    SwapQuestions(drs);

                    drs = tb.Select("GroupYN=True And GroupNo=" + i);
                    foreach (DataRow dr in drs)
                    {
                        drs1 = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')");
                        SwapQuestions(drs1);
                    }
                }
            }

            // updating to database
            tb.DefaultView.Sort = "GroupNo,OrderNo";
            // Renumbers in display order: each top-level row gets i2, its children follow as i2+1,
            // i2+2 and so on, and then 100 is added. For example, a plain question gets 100, a
            // group with two children gets 200, 201 and 202, and the next question gets 302.
            int i2;
            i2 = 100;
            foreach (DataRow dr in tb.Select("ChildYN=False", "GroupNo,OrderNo"))
            {
                if (dr["ChildYN"].ToString() == "False")
                {
                    dr["OrderNo"] = i2;
                    DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=" + dr["OrderNo"].ToString() + " Where QuestionID=" + PubFuncs.ToGuid(dr["QuestionID"]) + " And PaperID=" + PubFuncs.ToGuid(paper));
                }
                if (dr["GroupYN"].ToString() == "True")
                {
                    drs = tb.Select("Convert(ParentID,'System.Guid')=Convert('" + dr["QuestionID"].ToString() + "','System.Guid')", "OrderNo");
                    foreach (DataRow dr1 in drs)
                    {
                        dr1["OrderNo"] = ++i2;
                        DbConnect.ExecSql("Update SwapPaperQuestion Set OrderNo=" + dr1["OrderNo"].ToString() + " Where QuestionID=" + PubFuncs.ToGuid(dr1["QuestionID"]) + " And PaperID=" + PubFuncs.ToGuid(paper));
                    }
                }
                i2 = i2 + 100;
            }
        }        
    }
}
