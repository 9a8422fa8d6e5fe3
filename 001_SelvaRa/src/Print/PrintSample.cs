/*
 * Fills a Word template with one sample paper. PrintHeader writes the paper's details into the
 * template's first table, then appends the subject list and the section headings. LoadContent then
 * prints the questions group by group. Every query is keyed by PaperID, so it must be set before
 * LoadContent runs, either through the second constructor or through the field.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using PmtSoft.Windows.Forms;
using PmtSoft.Data;
using PmtSoft.Utilities;
using SelvaRa.Question;
using System.Data.OleDb;
using Microsoft.Office.Interop.Word;
using SelvaRa.WordApp;
using DocHelper;

namespace SelvaRa.Print
{
    public class PrintSample : SelvaRa.Print.PrintForm
	{
        private System.ComponentModel.IContainer components = null;
        public string PaperID;
        /// <summary>
        /// Passed unchanged to every question print call; it defaults to true.
        /// </summary>
        public bool b_PrintAnswer = true;

        #region Initialize

        public PrintSample()
		{
			InitializeComponent();
            // PrintHeader writes into Tables[1] of this template, so the template needs a first
            // table with at least 6 rows and 4 columns.
            TemplateFile = @"SamplePaper.doc";
        }

        public PrintSample(string paper)
            : this()
        {
            this.PaperID = paper;
        }

        private void PrintSample_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
            this.SuspendLayout();
            // 
            // oWeb
            // 
            this.oWeb.Size = new System.Drawing.Size(634, 391);
            // 
            // PrintSample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 455);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PrintSample";
            this.Load += new System.EventHandler(this.PrintSample_Load);
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
            this.ResumeLayout(false);
        }

		#endregion

		#region Priting Procedures

		/// <summary>
		/// NumQuest is shared by every pass of the loop, so question numbers continue from one
		/// group into the next.
		/// </summary>
		public override void LoadContent()
		{
			PrintHeader();
			PrintCommon.NewLine(oWeb.oWordDoc);

            // A null PaperID is sent as an empty string. Groups come back in GroupNo order, which
            // is the order they print in.
            DataTable UsingID = DbConnect.Select("Select * From SamplePaperGroup Where PaperID=? Order by GroupNo",
                                                 new OleDbParameter("paperid", PaperID ?? ""));
            DataTable tbNo = DbConnect.Select("Select count(*) From SamplePaperQuestion Where PaperID=?",
                                              new OleDbParameter("paperid", PaperID ?? "")); // Lay tong so cau (child + GroupYN + exam)

            int lcd = (int)tbNo.Rows[0][0];
            string GroupIDIndex = "";
            // Print Group
			int i = 0;
			int NumQuest = 0;
			// The body always runs at least once. With no group rows, reading row 0 throws, the
			// catch leaves GroupIDIndex empty, and i is already 1. The single pass then prints
			// every non-child question without a group heading.
			do {                					
			    try
			    {
			        GroupIDIndex = UsingID.Rows[i++]["GroupNo"].ToString();			    
			    }
			    catch {}
			    // Print Group quest				
				
                if (GroupIDIndex != "")
                {
                    // Only top-level rows whose QuestionID belongs to this group are selected, and
                    // PrintGroup writes the group heading before them.
                    tbNo = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=? AND ChildYN <> true AND QuestionID in (Select Distinct QuestionID From SamplePaperQuestion Where PaperID=? And GroupNo=" + GroupIDIndex + ") ORDER BY OrderNo ASC",
                                            new OleDbParameter("paperid", PaperID ?? ""), new OleDbParameter("paperid2", PaperID ?? ""));
                    PrintCommon.PrintGroup(oWeb.oWordDoc, PaperID, GroupIDIndex);
                }
			    else
			    {
				    tbNo = DbConnect.Select("SELECT * FROM " + PublicVars.EPrintPaperContent + " WHERE PaperID=? AND ChildYN <> true ORDER BY OrderNo ASC",
                                            new OleDbParameter("paperid", PaperID ?? ""));
			    }
			    for (int lci = 0; lci < tbNo.Rows.Count; lci++)
			    {
				    DataRow lrRow = tbNo.Rows[lci];

					 // NumQuest is incremented before printing, so it holds this question's
					 // number.
					 NumQuest++;
				    if (lrRow["GroupYN"].ToString() == "True")
				    {
					    PrintCommon.M_PrintExamQuest(oWeb.oWordDoc, lrRow, NumQuest, b_PrintAnswer, 1);
					    // A grouped row stands for NoOfChildren numbered questions. Example:
					    // NumQuest is 4 here for a group of 3 children; it becomes 4 + 3 - 1 = 6,
					    // so the next row is numbered 7.
					    NumQuest += (int)lrRow["NoOfChildren"] - 1;
				    }
				    else
				    {						
					    PrintCommon.S_PrintExamQuest(oWeb.oWordDoc, lrRow, NumQuest, b_PrintAnswer, 1);
				    }					
			    }
			} while (i < UsingID.Rows.Count);
		}

        /// <summary>
        /// Does nothing if no SamplePaper row matches. Otherwise each block is written after the
        /// last paragraph, so the steps below appear in the document in this order.
        /// </summary>
        private void PrintHeader()
        {
            DataTable paperInfo = DbConnect.Select("Select * From SamplePaper Where PaperID=?", new OleDbParameter("paperid", PaperID ?? ""));
            if (paperInfo.Rows.Count > 0)
            {
                DataRow rowInfo = paperInfo.Rows[0];
                // Cells are addressed as (row, column): values go in column 2, and rows 4 and 6
                // also fill column 4.
                Table tbl = oWeb.oWordDoc.Tables[1];
                tbl.Cell(1, 2).Range.Text = rowInfo["PaperNbr"].ToString();
                tbl.Cell(2, 2).Range.Text = rowInfo["Descr"].ToString();
                tbl.Cell(3, 2).Range.Text = rowInfo["CreatedDate"].ToString();
                tbl.Cell(4, 2).Range.Text = rowInfo["ApprovedDate"].ToString();
                tbl.Cell(4, 4).Range.Text = rowInfo["ApprovedBy"].ToString();
                tbl.Cell(5, 2).Range.Text = rowInfo["LockedDate"].ToString();
                tbl.Cell(6, 2).Range.Text = rowInfo["NoOfQuestions"].ToString();
                tbl.Cell(6, 4).Range.Text = rowInfo["SelectedQuestion"].ToString();
                PrintCommon.NewLine(oWeb.oWordDoc); 

			    // Print subjects in the sample	    
			    Range myRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                // Collapsing to the end and inserting a paragraph puts the next text after
                // everything written so far instead of over it.
                myRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                myRange.InsertParagraphAfter();

                string str = "Các môn thi trong đề:";
                DataTable subjectInfo = DbConnect.Select("SELECT * FROM SamplePaperSubject a, Subject b WHERE a.SubjectID=b.SubjectID And PaperID=? ORDER BY OrderNo",
                                      new OleDbParameter("paperid", PaperID ?? ""));
                // One subject description per line, in the subject OrderNo order.
                for (int j = 0; j < subjectInfo.Rows.Count; j++)
                {
                    str = str + "\n" + subjectInfo.Rows[j]["Descr"].ToString();
                }
                myRange.Text = str;
                myRange.InsertAfter("\n");

                myRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                myRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                myRange.InsertParagraphAfter();

                str = "Ghi chú:";
                myRange.Text = str;

                PrintCommon.NewLine(oWeb.oWordDoc);

                myRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                myRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                myRange.InsertParagraphAfter();

                myRange = oWeb.oWordDoc.Paragraphs.Last.Range;
                myRange.Collapse(WdCollapseDirection.wdCollapseEnd);
                myRange.InsertParagraphAfter();

                // This heading closes the header block; the questions from LoadContent follow it.
                str = "PHẦN CÂU HỎI";
                myRange.Text = str;
                if (ExitProgress) return;
            }
        }

        #endregion
	}
}
