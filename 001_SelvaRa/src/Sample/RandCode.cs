using System;
using System.Collections;
using System.Data;

namespace SelvaRa.Sample
{
    /// <summary>
    /// Codes (mã đề) of the shuffled versions of the current paper.
    /// </summary>
    public class RandCode
    {
        private static Random rand = new Random();

        /// <summary>
        /// A random code from 1 to 999 that no version of the current paper has yet (0 when all
        /// are taken).
        /// </summary>
        public static int getmade()
        {
            Hashtable used = new Hashtable();
            foreach (DataRow r in DbConnect.Select("Select PaperNbr From SwapPaper Where SubjectID=" + PublicVars.CurPaperID).Rows)
                used[r[0].ToString()] = 0;
            ArrayList free = new ArrayList();
            for (int i = 1; i < 1000; i++)
            {
                if (!used.ContainsKey(i.ToString().PadLeft(3, '0'))) free.Add(i);
            }
            return free.Count == 0 ? 0 : (int)free[rand.Next(free.Count)];
        }
    }
}
