using System;
using System.Data;
using System.Text;
using Microsoft.Office.Interop.Word;
using SelvaRa.Question;
using SelvaRa.TreeHelper;
using SelvaRa.WordApp;
using Xunit;
using DataTable = System.Data.DataTable;

namespace SelvaRa.Tests
{
    /// <summary>
    /// Questions written in Word: QUtils splits a document into Question rows, WordCommon moves
    /// a range's content in and out of the database.
    /// </summary>
    public class WordTests
    {
        static Document NewDocument(ApplicationClass word)
        {
            object missing = Type.Missing;
            return word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
        }

        static void Underline(Document doc, string text)
        {
            Range r = doc.Content;
            // Relies on the text index equalling Word's character position, which holds for plain
            // text that starts at 0.
            int at = r.Text.IndexOf(text);
            r.SetRange(at, at + text.Length);
            r.Font.Underline = WdUnderline.wdUnderlineSingle;
        }

        [Fact]
        public void Save_SplitsQuestionsIntoRowsWithTheUnderlinedAnswer()
        {
            TestEnv.Start();
            ToolTipProvider.conn = DbConnect.Connection;
            // The paper's subject has four answers, and each saved row takes that count.
            DbConnect.ExecSql("Insert Into Subject (SubjectID, SubjectNbr, Descr, NoOfAnswers) Values (" + PubFuncs.GetNewGUID() + ", 'WORD1', 'Word', 4)");
            PublicVars.CurPaper = "WORD1";
            ApplicationClass word = new ApplicationClass();
            Document doc = NewDocument(word);
            // "[<br>]" on its own paragraph separates two questions of four choices each.
            doc.Content.Text = "Thủ đô của Việt Nam là?\rA. Huế\rB. Hà Nội\rC. Đà Nẵng\rD. Sài Gòn\r[<br>]\r1 + 1 = ?\rA. 1\rB. 3\rC. 2\rD. 4\r";
            // Underlining marks the right choice: B gives 2, and C gives 3.
            Underline(doc, "B. Hà Nội");
            Underline(doc, "C. 2");
            DataTable table = DbConnect.Select("Select * From Question Where 1=0");
            string result = QUtils.Save(doc, ref table);
            // An empty result means no error.
            Assert.Equal("", result);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(table.Rows[0]["TheAnswer"]));
            Assert.Equal(3, Convert.ToInt32(table.Rows[1]["TheAnswer"]));
            Assert.Equal(4, Convert.ToInt32(table.Rows[0]["NoOfAnswers"]));
            Document answer = NewDocument(word);
            // Answer2 holds the content of choice B.
            WordCommon.WriteToWord(answer.Content, table.Rows[0]["Answer2"]);
            Assert.Contains("Hà Nội", answer.Content.Text);
            Assert.NotEqual(table.Rows[0]["QuestionNbr"], table.Rows[1]["QuestionNbr"]);
        }

        [Fact]
        public void WriteToWord_PutsBackWhatReadFromWordTook()
        {
            TestEnv.Start();
            ApplicationClass word = new ApplicationClass();
            Document doc = NewDocument(word);
            doc.Content.Text = "Câu hỏi có chữ gạch chân\r";
            Underline(doc, "gạch chân");
            // The bytes carry formatting as well as text; the underline check below depends on it.
            byte[] data = WordCommon.ReadFromWord(doc.Content);
            Document other = NewDocument(word);
            WordCommon.WriteToWord(other.Content, data);
            Assert.Equal("Câu hỏi có chữ gạch chân", other.Content.Text.Trim());
            Range r = other.Content;
            int at = r.Text.IndexOf("gạch");
            // "gạch" is four characters long.
            r.SetRange(at, at + 4);
            Assert.Equal(WdUnderline.wdUnderlineSingle, r.Font.Underline);
        }
    }
}
