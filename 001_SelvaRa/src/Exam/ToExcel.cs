/*
 * Exports a DataTable to the given file in PmtToExcel's FreeColumn format; the two-argument
 * overload forwards to the three-argument one with showHeader set to true.
 */
using System.Data;



namespace SelvaRa.Exam
{
    class ToExcel
    {
        public static void Run(DataTable tb, string file)
        {
            Run(tb, file, true);
        }
        public static void Run(DataTable tb, string file, bool showHeader)
        {
            PmtSoft.Data.PmtToExcel.ExportFormat s = PmtSoft.Data.PmtToExcel.ExportFormat.FreeColumn;
            PmtSoft.Data.PmtToExcel exportOjb = new PmtSoft.Data.PmtToExcel();
            exportOjb.ExportDetails(tb, s, file);
        }

    }

}
