using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using PmtSoft.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;
using SelvaRa.Scanner.Tools;
namespace SelvaRa.Scanner
{
	public class OpenFile
	{		
		public OpenFile()
        {			
        }		

		/// <summary>
		/// Clips to the end of the row, so start 4 and length 6 on a 10-character row returns the
		/// last 6 characters. A start at or past the end returns "".
		/// </summary>
		private static string GetStr(string row, int start, int len)
		{
			if(row.Length > start)
				if(start + len < row.Length)
					return row.Substring(start, len);
				else
					return row.Substring(start);
			else
				return "";
					
		}

		public static DataTable Open(string file)
		{			
			string logFile = file + ".log";
			string templatefile = Common.ReadSetting("Template", logFile);
            string logData = Common.ReadSetting("Directory", logFile);
			if(templatefile == "" || logData == "")
			{
				MsgBox.Show("Không tìm thấy log file", PubVars.ProNameBrief);
				return null;
			}

			if(!File.Exists(templatefile))
			{
				MsgBox.Show("Không tìm thấy file mẫu:\n" + templatefile, PubVars.ProNameBrief);
				return null;
			}

			XmlSerializationManager man = new XmlSerializationManager();
			McTemplate tpl = (McTemplate) man.DeSerialize(templatefile);
			if(tpl == null)
				return null;

			ScannerUtils util = new ScannerUtils(tpl);
			DataTable ret = util.CreateTableResult();			
			StreamReader logReader = new StreamReader(file);					
			string line=logReader.ReadLine();			
			try
			{
				// Reads the page count once from characters 2–3 of the first line and stores it on
				// every row.
				int pageCount = Convert.ToInt16(OpenFile.GetStr(line, 2, 2));
				// Reading stops at end of file or at the first blank line.
				while(line != null && line.Trim() != "")
				{
					DataRow dr = ret.NewRow();
					if(!OpenFile.GetRow(line, tpl, ref dr))
					{
						MsgBox.Show("File bị lỗi!", PubVars.ProNameBrief);
						logReader.Close();
						return null;
					}
					dr["Err"] = OpenFile.GetStr(line, 0, 2).Trim();
					dr["STT"] = OpenFile.GetStr(line, 4, 6).Trim();
					dr["Pages"] = pageCount;
					dr["SourceFile"] = OpenFile.GetStr(line, 11, 30).Trim();
					// Anything after the first "//" is stored as Diff.
					int idx = line.IndexOf("//");
					if(idx >= 0)						
						dr["Diff"] = line.Substring(idx+2);

					ret.Rows.Add(dr);
					line = logReader.ReadLine();
				}				
			}
			catch
			{
				MsgBox.Show("File bị lỗi!", PubVars.ProNameBrief);
				return null;
					
			}						
			logReader.Close();
			return ret;
		}						

		public static bool GetRow(string row, McTemplate tpl, ref DataRow dr)
		{						
			// Rows of 43 characters or fewer succeed without setting any field columns.
			if(row.Length <= 43)
				return true;

			int startField = 42;
			ScannerUtils slib = new ScannerUtils(tpl);
			// Fields start at column 42 and follow one another in page and control order, each
			// taking Number + BlankNumber characters. For example, with Number 3 and BlankNumber
			// 1, Field0 reads columns 42–45 and Field1 reads 46–49. A row too short for a field
			// makes Substring throw, and the method then returns false.
			for(int i = 0; i < tpl.Pages.Count; i++)
			{
				McPage page = tpl.Pages[i];
				int nTheType = slib.GetStartFieldIdx(i);				
				for(int j=0; j < page.Controls.Count; j++)
				{
					McField field = (McField) page.Controls[j];
					int fieldLen = field.Number, blkLen = field.BlankNumber;
					try
					{
						dr["Field" + (nTheType + j).ToString()] = row.Substring(startField,  fieldLen + blkLen);
					}
					catch
					{
						return false;
					}

					startField += fieldLen + blkLen;
				}
			}

			return true;
		}
	}
}
