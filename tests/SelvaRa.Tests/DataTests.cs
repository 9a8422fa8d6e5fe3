/*
 * Runs the program's data layer against the sample database. DbConnect.Select is tried with a bare
 * table name, a braced GUID literal and a positional ? parameter. ExecSql's row counts are checked
 * with ReadField, ReadImage and CheckNbrExist reading the inserted row back. The file also covers
 * QGetNextNbr's numbering and a saved query run with Exec. xUnit builds a new instance for each
 * test, so TestEnv.Start runs before every one. Each test removes the rows it inserts.
 */
extern alias app;
using System;
using System.Data;
using Xunit;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;

namespace SelvaRa.Tests
{
    /// <summary>
    /// The data layer as the program uses it: Jet SQL through DbConnect and PubFuncs on the
    /// SQLite files made from the sample data.
    /// </summary>
    public class DataTests
    {
        public DataTests()
        {
            TestEnv.Start();
        }

        [Fact]
        public void Select_TableNameGuidLiteralAndParameter()
        {
            // A bare table name instead of a statement returns the whole table. ExamID comes back
            // typed as Guid, which the DataTable filter further down relies on.
            DataTable all = DbConnect.Select("Exam", DbConnect.CnMain);
            Assert.IsType<Guid>(all.Rows[0]["ExamID"]);
            // A brace-delimited GUID literal placed straight into the Jet SQL must match exactly
            // the one SAMPLE row.
            Assert.Equal(1, DbConnect.Select("Select * From Exam Where ExamID={606C050C-3891-4CE3-9DA9-AC6D3C4CC53C}", DbConnect.CnMain).Rows.Count);
            // The ? placeholder binds by position, not by the name "@nbr". Lower-case "sample"
            // still counts the row stored as SAMPLE, so this comparison ignores case.
            DataTable byNbr = DbConnect.Select("Select Count(*) From Exam Where ExamNbr=?", DbConnect.CnMain, new OleDbParameter("@nbr", "sample"));
            // Assert.Equal(1, object) passes only if Count(*) comes back as a boxed Int32, not a
            // long.
            Assert.Equal(1, byNbr.Rows[0][0]);
            // A DataTable filter cannot compare a Guid column with text directly, hence Convert to
            // System.Guid. The lower-case text parses to the same Guid.
            DataRow[] found = all.Select("ExamID=Convert('{606c050c-3891-4ce3-9da9-ac6d3c4cc53c}','System.Guid')");
            Assert.Single(found);
            Assert.Equal("SAMPLE", found[0]["ExamNbr"]);
        }

        [Fact]
        public void ExecSql_CountsRowsAndReadFieldReadImageReadThemBack()
        {
            string id = PubFuncs.ToGuid(Guid.NewGuid().ToString());
            // The 0 and 255 bytes show that values at both ends of the byte range survive the
            // round trip through Content.
            byte[] content = { 1, 2, 3, 0, 255 };
            Assert.Equal(1, DbConnect.ExecSql("Insert Into HFFT (HFFTID, Descr, Content) Values (" + id + ",?,?)", DbConnect.CnMain,
                new OleDbParameter("Descr", "Test block"), new OleDbParameter("Content", content)));
            Assert.Equal("Test block", DbConnect.ReadField("HFFT", "HFFTID", id, "Descr", DbConnect.CnMain));
            Assert.Equal(content, (byte[])DbConnect.ReadImage("Select Content From HFFT Where HFFTID=?", "Content", DbConnect.CnMain, new OleDbParameter("id", id)));
            // CheckNbrExist finds "Test block" from upper-case input, so its lookup ignores case.
            Assert.True(PubFuncs.CheckNbrExist("TEST BLOCK", "HFFT", "Descr", DbConnect.CnMain));
            Assert.Equal(1, DbConnect.ExecSql("Delete * From HFFT Where HFFTID=" + id, DbConnect.CnMain));
            // Deleting the same id again affects no rows and returns 0.
            Assert.Equal(0, DbConnect.ExecSql("Delete * From HFFT Where HFFTID=" + id, DbConnect.CnMain));
            Assert.False(PubFuncs.CheckNbrExist("Test block", "HFFT", "Descr", DbConnect.CnMain));
        }

        [Fact]
        public void QGetNextNbr_FollowsTheSubjectsTopLevelQuestions()
        {
            string sub = PubFuncs.ToGuid(Guid.NewGuid().ToString());
            // A subject with no questions starts at 0001, zero-padded to four digits.
            Assert.Equal("0001", PubFuncs.QGetNextNbr(sub));
            DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, ChildYN) Values (" + PubFuncs.GetNewGUID() + ",'0041'," + sub + "," + sub + ",false)");
            // This row has ChildYN true. The next number below is 0042, not 0078, so child
            // questions are left out of the highest-number lookup.
            DbConnect.ExecSql("Insert Into Question (QuestionID, QuestionNbr, SubjectID, OSubjectID, ChildYN) Values (" + PubFuncs.GetNewGUID() + ",'0077'," + sub + "," + sub + ",true)");
            Assert.Equal("0042", PubFuncs.QGetNextNbr(sub));
            // With a second argument of 2 the result is 0044, two more than the plain result 0042.
            Assert.Equal("0044", PubFuncs.QGetNextNbr(sub, 2));
            DbConnect.ExecSql("Delete From Question Where SubjectID=?", new OleDbParameter("s", sub));
        }

        [Fact]
        public void SavedQueryRunsByName()
        {
            DbConnect.ExecSql("Insert Into hoanvi (mamon, made, cauhoi, cautron) Values ('T1', '101', 1, 2)");
            DbConnect.ExecSql("Insert Into hoanvi (mamon, made, cauhoi, cautron) Values ('T1', '101', 2, 1)");
            DbConnect.ExecSql("Insert Into hoanvi (mamon, made, cauhoi, cautron) Values ('T1', '102', 1, 1)");
            // The saved query runs by name with inline arguments. It affects 2 rows, only the made
            // 101 ones, so both arguments filter.
            Assert.Equal(2, DbConnect.ExecSql("Exec proc_HoanviDel 'T1','101'"));
            // The same query takes positional ? parameters. It removes the remaining 102 row,
            // which empties what the test inserted.
            Assert.Equal(1, DbConnect.ExecSql("Exec proc_HoanviDel ?,?", new OleDbParameter("m", "T1"), new OleDbParameter("d", "102")));
        }
    }
}
