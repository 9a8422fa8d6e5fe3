using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace SelvaRa.WordApp
{
	/// <summary>
	/// Chuc nang xuat nhap tu WORD
	/// </summary>
	class WordCommon
	{
        /// <summary>
        /// Folder names are relative to Program.ExeDir.
        /// </summary>
        public static string TempDir = "Temp";
        public static string DocDir = "Templates";
		public static string BlankFileName = "Blank.doc";
		/// <summary>
		/// Clipboard format name used for every transfer between Word and the database.
		/// </summary>
		public const string WordFormat = "Rich Text Format";

		public WordCommon()
		{
		}

        /// <summary>Paste data on clipboard to Word's range.</summary>
        public static void WriteToWord(Microsoft.Office.Interop.Word.Range range)
        {
            // The range is selected before pasting and again after it, so the user's selection
            // ends on the pasted text.
            range.Select();
            range.Paste();
            range.Select();
        }

		/// <param name="content">Object chua du lieu dang WordFormat</param>
        public static void WriteToWord(Microsoft.Office.Interop.Word.Range range, object content)
		{
		    // Empty input leaves the range unchanged, and nothing is put on the clipboard.
		    if (content == null || content == DBNull.Value || string.IsNullOrEmpty(content.ToString()))
		    {
		        return;
		    }
            try
            {
                // Content must be a byte array of UTF-8 text. Any other type throws, and the error
                // is swallowed, so nothing is pasted.
                var cont = (byte[])content;
                var charS = Encoding.UTF8.GetChars(cont);
                var newCont = new string(charS);
                // This replaces whatever the user had on the clipboard.
                Clipboard.SetData(WordFormat, newCont);
                WriteToWord(range);
            }
            catch { }
		}

		/// <summary>
        /// Returns data on clipboard as Word's format
        /// </summary>
		public static byte[] ReadFromWord()
		{
			string data="";
		    try
            {
		        // If the clipboard holds no data in this format, GetData returns null, ToString
		        // throws, and the result is an empty array.
		        data = Clipboard.GetData(WordFormat).ToString();
		    }
            catch { }

            return Encoding.UTF8.GetBytes(data);
		}

        /// <summary>Copy and returns data in range</summary>
		public static byte[] ReadFromWord(Microsoft.Office.Interop.Word.Range range)
		{
            // Keeps the end so the range can be rebuilt after the selection is collapsed.
            int temp = range.End;
            range.Select(); 
			try { range.Copy(); }
			catch { Clipboard.Clear(); }
            // Collapses the selection to the start, so the copied text is not left highlighted in
            // the document.
            range.End = range.Start;
            range.Select();
            // Puts the caller's range back to its full span.
            range.SetRange(range.Start, temp);
			return ReadFromWord();
		}
		
        /// <value>Returns blank's file name</value>
		public static string GetNewDocument()
		{ 
			return GetNewDocument("");
		}
		
        /// <value>Returns temporate file's name from document's type name</value>
		public static string GetNewDocument(string fileName)
		{
			// An empty name means the blank template.
			if (fileName=="") fileName = "Blank.doc";
			string src = Program.ExeDir + @"\" + DocDir + @"\" + fileName;
			string des = Program.ExeDir + @"\" + TempDir + @"\" + fileName.Substring(fileName.LastIndexOf('\\') + 1);

			// A name that contains a backslash is taken as a full path and used as the copy
			// source; the destination still goes under Temp.
			if (fileName.IndexOf(@"\")>=0)
				src = fileName;

			try
			{
                // Clears Temp before each copy; files that Word still has locked raise an error,
                // and that error stops the remaining deletions.
                DirectoryInfo dir = new DirectoryInfo(Program.ExeDir + @"\" + TempDir);
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                file.Delete();
			}
			catch{}

			// If the copy fails, the destination path is still returned, and it may not exist.
			try { File.Copy(src, des, true); }
			catch {}

			return des;
		}

        /// <summary>Deletes white space charactors on the end of range</summary>
		public static void TrimRange(Microsoft.Office.Interop.Word.Range range)
		{
			TrimRange(range, "\r");
		}

        /// <summary>Deletes white space charactors on the end of range and append new character</summary>
        public static void TrimRange(Microsoft.Office.Interop.Word.Range range, string added)
		{
			if (string.IsNullOrEmpty(range.Text)) return;
            int s = range.Start;
			int i = range.Characters.Count, j = 0;
			try
			{
				// Counts the trailing blank characters from the end. The loop stops on the first
				// non-blank character, or it throws once the index goes past the first character;
				// the catch handles that, so a range that is all blank is left as it is.
				while (range.Characters[i--].Text.Trim() == "")
                    j++;
				// A single trailing blank, normally the final paragraph mark, is kept.
				if (j > 1)
				{
                    // With "\r" all j blanks are replaced; with any other text one blank is kept.
                    // For example, with 3 trailing blanks and "\r" the last 3 become one "\r".
                    range.Start = range.End - j + (added=="\r" ? 0 : 1);
                    range.Text = added=="" ? null : added;
                    range.Start = s;
				}
			}
			catch { }
		}

        /// <summary>Deletes white space charactors on the left side of range</summary>
		public static void LTrimRange(Microsoft.Office.Interop.Word.Range range)
		{
			if (range == null || string.IsNullOrEmpty(range.Text)) return;
            while (!string.IsNullOrEmpty(range.Text) &&
                   "\r\n\t ".IndexOf(range.Characters.First.Text[0]) >= 0)
                range.Start++;
		}

        /// <summary>Deletes white space charactors on the right side of range</summary>
		public static void RTrimRange(Microsoft.Office.Interop.Word.Range range)
		{
			if (range == null || string.IsNullOrEmpty(range.Text)) return;
            while ( !string.IsNullOrEmpty(range.Text) &&
                   "\r\n\t ".IndexOf(range.Characters.Last.Text[0]) >= 0)
                range.End--;
		}
	}
}
