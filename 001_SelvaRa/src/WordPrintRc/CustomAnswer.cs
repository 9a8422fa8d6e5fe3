using System;
using System.Collections;
using System.Data;

namespace WordPrintRc
{
    /// <summary>
    /// The written (essay) answers of a paper's questions, kept in Question.CustomAnswer.
    /// </summary>
    public class CustomAnswer
    {
        /// <summary>The rows of table whose CustomAnswer holds an answer, in the table's order.</summary>
        public static ArrayList HasCustomAnswer(DataTable table)
        {
            ArrayList rows = new ArrayList();
            foreach (DataRow row in table.Rows)
            {
                byte[] answer = row["CustomAnswer"] as byte[];
                if (answer != null && answer.Length > 0) rows.Add(row);
            }
            return rows;
        }
    }
}
