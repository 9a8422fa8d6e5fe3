using System;
using Microsoft.Office.Interop.Word;

namespace DocHelper
{
    /// <summary>
    /// Word helpers used by the Word host and the printing of papers.
    /// </summary>
    internal class DocHelp
    {
        /// <summary>
        /// Gives the Word window the program's command bar. The Word of this build (the stand-in
        /// under stubs/Office) has no command bars, so there is nothing to add.
        /// </summary>
        public static void CreateCmdBar(Application app, string name)
        {
        }

        /// <summary>
        /// Saves the document as a single-file web page (the online exam's copy of a paper).
        /// </summary>
        public static void SaveHtml(Document doc, string path)
        {
            object fileName = path;
            object format = WdSaveFormat.wdFormatWebArchive;
            object missing = Type.Missing;
            doc.SaveAs(ref fileName, ref format, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing,
                ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
        }
    }
}
