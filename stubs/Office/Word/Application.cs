// Stand-in for Word's Application, Documents and Dialogs: a plain host whose documents are rich
// text in RichTextBoxes (Document.cs); visible documents show in plain editable windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);
    public delegate void ApplicationEvents4_QuitEventHandler();

    public class Application
    {
        internal Selection sel;
        bool visible;

        public Application()
        {
            Documents = new Documents(this);
            Dialogs = new Dialogs(this);
        }

        public Documents Documents { get; private set; }
        public Dialogs Dialogs { get; private set; }
        /// <summary>
        /// Fixed at "14" here; Word reports the version of the running installation.
        /// </summary>
        public string Version { get { return "14"; } }

        public Document ActiveDocument
        {
            get
            {
                if (Documents.active == null) throw new InvalidOperationException("No document is open.");
                return Documents.active;
            }
        }

        public Selection Selection
        {
            get
            {
                if (sel == null || sel.doc != ActiveDocument) sel = new Selection(ActiveDocument, 0, 0);
                return sel;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; foreach (Document d in Documents) d.Show(value); }
        }

        public event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        public event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        public event ApplicationEvents4_QuitEventHandler ApplicationEvents4_Event_Quit;

        internal bool BeforeClose(Document d)
        {
            bool cancel = false;
            if (DocumentBeforeClose != null) DocumentBeforeClose(d, ref cancel);
            return cancel;
        }

        internal Document Opened(Document d, bool isNew)
        {
            Documents.active = d;
            d.Show(visible);
            if (isNew && NewDocument != null) NewDocument(d);
            if (!isNew && DocumentOpen != null) DocumentOpen(d);
            return d;
        }

        public void Activate()
        {
            if (Documents.active != null) Documents.active.Activate();
        }

        public float PointsToInches(float Points)
        {
            return Points / 72;
        }

        /// <summary>
        /// SaveChanges, OriginalFormat and RouteDocument are ignored here; Word uses SaveChanges to
        /// decide whether open documents are saved before it exits.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            if (ApplicationEvents4_Event_Quit != null) ApplicationEvents4_Event_Quit();
            foreach (Document d in Documents) d.Drop();
            visible = false;
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Documents : IEnumerable
    {
        readonly Application app;
        internal readonly List<Document> list = new List<Document>();
        internal Document active;

        internal Documents(Application a)
        {
            app = a;
        }

        public int Count { get { return list.Count; } }

        public IEnumerator GetEnumerator()
        {
            return list.ToArray().GetEnumerator();
        }

        /// <summary>
        /// Template, NewTemplate, DocumentType and Visible are ignored here; Word bases the new
        /// document on Template and can open it hidden.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return app.Opened(new Document(app, null), true);
        }

        /// <summary>
        /// Only FileName is used here; ReadOnly, Visible, Format, the passwords and the other
        /// arguments, which Word honours, are ignored.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return Open(FileName.ToString());
        }

        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format)
        {
            return Open(FileName.ToString());
        }

        Document Open(string file)
        {
            var d = new Document(app, file);
            try { d.Load(file); }
            catch { d.Drop(); throw; }
            return app.Opened(d, false);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            foreach (Document d in this) d.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
        }
    }

    public class Dialogs
    {
        readonly Application app;

        internal Dialogs(Application a)
        {
            app = a;
        }

        public Dialog this[WdWordDialog Index] { get { return new Dialog(app, Index); } }
    }

    public class Dialog
    {
        readonly Application app;
        readonly WdWordDialog kind;

        internal Dialog(Application a, WdWordDialog k)
        {
            app = a;
            kind = k;
        }

        /// <summary>
        /// The font dialog: the chosen face and size become the active document's font. The print dialog
        /// prints the active document's text; page setup chooses the page it prints on (Document.Print).
        /// </summary>
        public int Show(ref object TimeOut)
        {
            // TimeOut is never read here, whereas Word closes the dialog by itself once that time
            // passes.
            if (kind != WdWordDialog.wdDialogFormatDefineStyleFont) return app.ActiveDocument.Print(kind == WdWordDialog.wdDialogFilePrint);
            using (var dlg = new FontDialog())
            {
                if (dlg.ShowDialog() != DialogResult.OK) return 0;
                var d = app.ActiveDocument;
                d.Format(d.Content, f => new System.Drawing.Font(dlg.Font.FontFamily, dlg.Font.Size, f.Style), null);
                return -1;
            }
        }
    }

    public enum WdAutoFitBehavior { wdAutoFitFixed = 0, wdAutoFitContent = 1 }
    public enum WdBreakType { wdPageBreak = 7 }
    public enum WdCollapseDirection { wdCollapseEnd = 0 }
    public enum WdColor { wdColorAutomatic = -16777216, wdColorRed = 255, wdColorBlue = 16711680, wdColorGray05 = 15987699, wdColorGray50 = 8421504, wdColorWhite = 16777215 }
    public enum WdDefaultTableBehavior { wdWord9TableBehavior = 1 }
    public enum WdFindWrap { wdFindStop = 0, wdFindContinue = 1 }
    public enum WdInformation { wdHorizontalPositionRelativeToPage = 5 }
    public enum WdLineEndingType { wdCRLF = 0 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1 }
    public enum WdReplace { wdReplaceNone = 0, wdReplaceAll = 2 }
    public enum WdSaveFormat { wdFormatDocument = 0, wdFormatWebArchive = 9 }
    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1, wdUnderlineDouble = 3 }
    public enum WdWordDialog { wdDialogFilePrint = 88, wdDialogFilePageSetup = 178, wdDialogFormatDefineStyleFont = 181 }
}
