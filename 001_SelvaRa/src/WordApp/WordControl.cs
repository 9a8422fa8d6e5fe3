/*
 * Hosts a Word application for one document. PreActivate starts Word. Navigate picks or copies a
 * working .doc file and ends old Word processes before LoadDocument opens it. CloseControl, called
 * from Dispose, quits Word. The static deactivateevents flag is raised around the control's own
 * closes so that OnClose does not veto them. OnResize moves the window whose handle is in the
 * shared static wordWnd. LoadDocument records the font size of the document's last character in
 * the static WordFontSize and raises AfterRunWord once a document is open.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using DocHelper;

namespace SelvaRa.WordApp
{
	/// <summary>
	/// Hosts a Word application inside a user control.
	/// </summary>
	public partial class WordControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// user32 imports; only MoveWindow is used in the code shown, by OnResize.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int FindWindow(string strclassName, string strWindowName);
		[DllImport("user32.dll")]
		protected static extern int SetParent(int hWndChild, int hWndNewParent);
		[DllImport("user32.dll")]
		protected static extern bool SetWindowPos(int hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
		[DllImport("user32.dll")]
		protected static extern bool MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

		/// <summary>
		/// Standard SetWindowPos flag values for use with the imported SetWindowPos.
		/// </summary>
		private const int SWP_DRAWFRAME = 0x0020;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOZORDER = 0x0004;
		/// <summary>
		/// Handle of the hosted Word window that OnResize moves; it is static, so every WordControl
		/// shares one handle, set by WordControl_Load (0 while no Word window is found).
		/// </summary>
		public static int wordWnd = 0;

		/// <summary>
		/// Set by LoadDocument; oWordDoc falls back to the application's ActiveDocument while it is
		/// null.
		/// </summary>
		private Microsoft.Office.Interop.Word.Document document = null;
		/// <summary>
		/// Created by PreActivate only when null and set back to null by CloseControl, so a later
		/// PreActivate starts a fresh Word instance.
		/// </summary>
		private Microsoft.Office.Interop.Word.ApplicationClass wd = null;
        /// <summary>
        /// Path of the working copy opened in Word; set by Navigate and LoadDocument and deleted by
        /// OnQuit.
        /// </summary>
        public string TemplateFileName = "";
		/// <summary>
		/// Static, so while one control is closing or loading, OnClose stops vetoing closes for
		/// every instance.
		/// </summary>
		private static bool deactivateevents = false;
		/// <summary>
		/// Static and shared: each load overwrites it with the font size of the loaded document's
		/// last character.
		/// </summary>
		public static float WordFontSize = 12f;

		#region UserControl override
		/// <summary>
		/// Raised at the end of LoadDocument only when a document was opened, with null event
		/// arguments.
		/// </summary>
		public event EventHandler AfterRunWord;

		public WordControl()
		{
			/// This call is required by the Windows.UI Form Designer.
			InitializeComponent();
			// Hooked in the constructor; WordControl_Load is in WordControl.Load.cs.
			Load += new EventHandler(WordControl_Load);
		}

		/// <summary>
		/// Disposes the control when a form closes; any failure during disposal is swallowed.
		/// </summary>
		private void ff_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try { Dispose(); }
			catch { }
		}

		/// <summary>
		/// Quits Word without saving; if wd is null or Word is gone, the error is ignored.
		/// </summary>
		private void WordControl_Disposed(object sender, System.EventArgs e)
		{
			try
			{
				object doNotSaveChanges = false;
				object missingValue = System.Type.Missing;
				wd.Quit(ref doNotSaveChanges, ref missingValue, ref missingValue);
			}
			catch { }
		}
		#endregion

		/// designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The components argument is not kept, so the components field stays null.
		/// </summary>
		public WordControl(System.ComponentModel.IContainer components) : this() { }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// CloseControl runs on both dispose paths, before the designer components are
			// released.
			CloseControl();
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "WinWordControl";
			this.Size = new System.Drawing.Size(440, 336);
			this.Resize += new System.EventHandler(OnResize);
		}
		#endregion //Component Designer generated code

		#region public function, property

		public void PreActivate()
		{
			// LoadDocument and Navigate use wd directly, so this must run first.
			if (wd == null) wd = new Microsoft.Office.Interop.Word.ApplicationClass();
		}

		public void CloseControl()
		{
			try
			{
				// Raising the flag first keeps OnClose from cancelling the closes that Quit
				// triggers.
				deactivateevents = true;
				object doNotSaveChanges = false;
                object optional = true;
                object missingValue = System.Type.Missing;
                // Quits without saving; any failure is ignored and wd is still cleared by the
                // finally block below.
                try { wd.Quit(ref doNotSaveChanges, ref missingValue, ref missingValue); }
				catch { }
                try { RestoreWord(); }
                catch { }
                finally { wd = null; }
				deactivateevents = false;
			}
			catch { }
		}

		/// <summary>
		/// Cancels any document close unless the control has raised deactivateevents for one of its
		/// own closes.
		/// </summary>
		private void OnClose(Microsoft.Office.Interop.Word.Document doc, ref bool chancel)
		{
			if (!deactivateevents)
			{
				chancel = true;
			}
		}

		private void OnOpenDoc(Microsoft.Office.Interop.Word.Document doc)
		{
		}

		private void OnNewDoc(Microsoft.Office.Interop.Word.Document doc)
		{

		}

		private void OnQuit()
		{
            try
            {
                object optional = true;
                object doNotSaveChanges = false;
                // Closes the current document with true passed as Word's SaveChanges argument,
                // then deletes the working copy; the first failure silently stops the rest.
                oWordDoc.Close(ref optional, ref doNotSaveChanges, ref doNotSaveChanges);
                File.Delete(TemplateFileName);
            }
            catch { };
		}

		public void LoadDocument(string t_filename)
		{
			deactivateevents = true;
			// Only when a document was loaded before: all open documents are closed without
			// saving, and errors are ignored.
			if (document != null)
				try
				{
					object doNotSaveChanges = false;
					wd.Documents.Close(ref doNotSaveChanges, ref doNotSaveChanges, ref doNotSaveChanges);
				}
                catch { }
			
            object filename = t_filename;
            object optional = false;
            object Missing = System.Reflection.Missing.Value;
            object wordFormat = WdSaveFormat.wdFormatDocument ;

            try
            {
                // Opens the file with ReadOnly set to false, so the working copy can be saved in
                // place.
                document = wd.Documents.Open(ref filename, ref Missing, ref optional,
                                             ref Missing, ref Missing, ref Missing,
                                             ref Missing, ref Missing, ref Missing,
                                             ref wordFormat, ref Missing, ref Missing,
                                             ref Missing, ref Missing, ref Missing, ref Missing);

            }
            catch
            {
                // Fallback through the older OpenOld signature; if this also fails, the exception
                // reaches the caller.
                document = wd.Documents.OpenOld(ref filename, ref Missing, ref optional,
                                             ref Missing, ref Missing, ref Missing,
                                             ref Missing, ref Missing, ref Missing,
                                             ref wordFormat);
            }
            TemplateFileName = t_filename;
            try{DocHelper.DocHelp.CreateCmdBar(wd, "SelvaRa");} catch { }
			// Needs the control to have a parent; focus goes back to the host container after Word
			// opens the file.
			Parent.Focus();
			deactivateevents = false;

			if (document != null)
			{
				Range content = document.Content;
				// Narrows the range to the last character only. For example, content spanning
				// 0–120 becomes 119–120, whose font size is stored in WordFontSize.
				content.Start = content.End - 1;
				WordFontSize = content.Font.Size;

                // Save documnet.
				try
				{
					// Saves the freshly opened working copy at once; a failed save is ignored.
					document.Save();
				}
				catch { }
				
				// After Load
				if (AfterRunWord!= null) AfterRunWord(this, null);
			}
		}

		public void RestoreWord()
		{
		}
		#endregion

		#region private

		private void OnResize(object sender, System.EventArgs e)
		{
			// Places the Word window 33 pixels above the control's top, 10 pixels wider and 57
			// pixels taller. For example, a 440×336 control gives a 450×393 window.
			MoveWindow(wordWnd, 0, -33, (this.Bounds.Width + 10), (this.Bounds.Height + 57), true);
		}

		#endregion

        /// <value>Gets Word application object.</value>
        public Microsoft.Office.Interop.Word.Application oWordApp
		{ get { return wd; } }

        /// <value>Gets Document object.</value>
        public Microsoft.Office.Interop.Word.Document oWordDoc
		{ get
		{ if (document != null) return document;
		  else
			try { return wd.ActiveDocument; }
			catch { return null; }
		}
		}

        /// <summary>Opens a document.</summary>
        /// <param name="uRL">Path to the document or new document's name.</param>
        public void Navigate(string uRL)
        {
            // A missing file whose path has ":\" after its first character gets a fresh copy of
            // the blank template. A missing file, or a name without ":\", is treated as a template
            // name under Templates and copied into the temporary folder; WordCommon.GetNewDocument
            // empties that folder first. An existing full path is copied into CurDir\Temp, and the
            // copy is opened.
            if (!File.Exists(uRL) && uRL.IndexOf(@":\") > 0)
            {
                uRL = WordCommon.GetNewDocument();
            }
            else if (!File.Exists(uRL) || (uRL.IndexOf(@":\") < 0))
            {
                uRL = WordCommon.GetNewDocument(uRL);
            }
            else
            {
                FileInfo fi = new FileInfo(uRL);
                File.Copy(uRL, PublicVars.CurDir + "\\Temp\\" + fi.Name, true);
                uRL = PublicVars.CurDir + "\\Temp\\" + fi.Name;
            }
            TemplateFileName = uRL;

            // Only names ending in ".doc", in any case, are loaded. For "a.docx",
            // LastIndexOf(".doc") is Length - 5, not Length - 4, so nothing is opened.
            if (uRL.ToLower().LastIndexOf(".doc") == uRL.Length - 4)
            {
				// Kill orphan Winword process.
                System.Diagnostics.Process[] appWord = System.Diagnostics.Process.GetProcessesByName("winword");
                if (appWord.Length > 0)
                {
                    try
                    {
                        // Finds the Word process with the least total processor time; on a tie,
                        // the earliest in the list wins.
                        double TotalProcessorTime = appWord[0].TotalProcessorTime.TotalMilliseconds;
                        int minIndextPro = 0;
                        for (int i = 1; i < appWord.Length; i++)
                        {
                            if (TotalProcessorTime > appWord[i].TotalProcessorTime.TotalMilliseconds)
                            {
                                TotalProcessorTime = appWord[i].TotalProcessorTime.TotalMilliseconds;
                                minIndextPro = i;
                            }
                        }
                        for (int it = 0; it < appWord.Length; it++)
                        {
                            // Kills every other Word process that has no main window title,
                            // keeping the one found above; any error stops the sweep silently.
                            if (string.IsNullOrEmpty(appWord[it].MainWindowTitle)
                                && minIndextPro != it)
                            {
                                appWord[it].Kill();
                            }
                        }
                    }
                    catch { }
                }
                LoadDocument(uRL);
            }
        }
		
        /// <summary>Saves to new file.</summary>
        /// <param name="filename">New file's name.</param>
        public bool SaveAs(object filename)
        {
            object format = WdSaveFormat.wdFormatDocument;
            object embedTrueTypeFonts = false;
            object saveNativePictureFormat = true;
            object saveFormsData = false;
            object saveAsAOCELetter = false;
            object allowSubstitutions = true;
            object lineEnding = true;
            object addToRecentFiles = false;
            object encoding = MsoEncoding.msoEncodingUSASCII;
            object writePassword = false;
            object writePasswordTemplate = false;
            object lineEndingType = WdLineEndingType.wdCRLF;
            object SaveAsAOCELetterWord = false;
            object missing = Missing.Value;
            try
            {
                // Saves in Word document format with CRLF line endings and without adding the file
                // to recent files; the remaining options are passed as Missing. Any failure,
                // including no open document, returns false instead of throwing.
                oWordDoc.SaveAs(ref filename,
                                ref format, ref missing, ref missing,
                                ref addToRecentFiles, ref missing, ref missing,
                                ref embedTrueTypeFonts, ref saveNativePictureFormat, ref saveFormsData,
                                ref saveAsAOCELetter, ref encoding, ref missing,
                                ref allowSubstitutions, ref lineEndingType, ref missing);

                return true;
            }
            catch { return false; }
        }
    }
}
