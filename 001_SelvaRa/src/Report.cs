using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using PerpetuumSoft.Reporting.DOM;
using SelvaRa.Marker;

namespace SelvaRa
{
    /// <summary>
    /// Shows the reports: those prepared by ResultPrinter, and the information sheet of the shuffled
    /// versions of a paper.
    /// </summary>
    public class Report
    {
        /// <summary>
        /// Shows a report whose template and data are set, named after its template file.
        /// </summary>
        public static void ShowReport(ReportGenerator rep, string path)
        {
            rep.Preview(Path.GetFileNameWithoutExtension(path));
        }

        /// <summary>
        /// Shuffle information of every version of the current paper.
        /// </summary>
        public void ShowTTDeHoanvi()
        {
            ShowTTDeHoanvi(null);
        }

        /// <summary>
        /// Shuffle information of one version of the current paper (all of them when paperId is
        /// null): for each question of the standard paper, its place in the version, the order of
        /// its answers there, and its key in both.
        /// </summary>
        public void ShowTTDeHoanvi(string paperId)
        {
            OleDbParameter subject = new OleDbParameter("subjectid", new Guid(PublicVars.CurPaperID));
            DataTable tbl = DbConnect.Select("Select SPPaperNbr as mamon, SWPaperNbr as made, cauhoi, cautron, "
                + "troncl1, troncl2, troncl3, troncl4, troncl5, dapan, dapanhv From _SwapInfo Where SubjectID=?"
                + (paperId == null ? "" : " And PaperID=?") + " Order By SWPaperNbr, cauhoi",
                paperId == null ? new OleDbParameter[] { subject } : new OleDbParameter[] { subject, new OleDbParameter("paperid", new Guid(paperId)) });
            ReportGenerator rep = new ReportGenerator();
            string path = Path.Combine(PublicVars.CurDir, @"reports\TTDeHoanvi.rst");
            rep.LoadTemplate(path);

            // The organisation names and the signature line are set as in ResultPrinter.
            GroupHeader g = rep.Template.Pages[0].ControlByName("groupHeader1") as GroupHeader;
            ((TextBox)g.ControlByName("cq1")).Text = PublicVars.RegCoName1;
            ((TextBox)g.ControlByName("cq2")).Text = PublicVars.RegCoName2;
            if (PublicVars.Kyten != "")
            {
                GroupFooter f = rep.Template.Pages[0].ControlByName("groupFooter1") as GroupFooter;
                ((TextBox)f.ControlByName("kyten")).Text = string.Format(PublicVars.Kyten, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);
            }
            tbl.TableName = "Table";
            rep.DataSources.Add(tbl.TableName, tbl);

            ShowReport(rep, path);
        }
    }
}
