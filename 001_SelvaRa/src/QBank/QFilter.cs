/*
 * Builds a query on vQQuestionListBrief for the bank of PublicVars.SubParentID from a knowledge
 * unit, a difficulty and a "not yet used" flag. MasterReset must be called before FilterString is
 * read, because FilterString maps each combo's SelectedIndex through the id list that Fill stores
 * in its Tag. MasterClear returns every control to "no condition". OK closes the form with
 * DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.QBank
{
    /// <summary>
    /// Filter of the bank questions of the subject PublicVars.SubParentID by knowledge unit,
    /// difficulty and use; FilterString is the resulting query on vQQuestionListBrief. Confirmed as
    /// DialogResult.Yes.
    /// </summary>
    public class QFilter : FormBase
    {
        private ComboBox cboClass;
        private ComboBox cboDiff;
        private CheckBox chkFree;

        public QFilter()
        {
            cboClass = AddCombo("Đơn vị kiến thức", 30);
            cboDiff = AddCombo("Độ khó", 56);
            chkFree = new CheckBox();
            chkFree.Text = "Chỉ những câu chưa ra đề";
            chkFree.Location = new Point(110, 82);
            chkFree.AutoSize = true;
            Controls.Add(chkFree);
            ClientSize = new Size(340, 140);
            panelHeader.Size = new Size(340, 20);
            lblTitle.Text = shadow.Text = "Lọc Câu Hỏi";
            LineLabel.Location = new Point(0, 104);
            LineLabel.Size = new Size(340, 2);
            bnOK1.Location = new Point(176, 112);
            bnExit1.Location = new Point(257, 112);
            bnOK1.Click += delegate { DialogResult = DialogResult.Yes; Close(); };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
        }

        private ComboBox AddCombo(string label, int top)
        {
            Label lbl = new Label();
            lbl.Text = label;
            // The label sits 3 pixels lower than its combo so that their text lines up.
            lbl.Location = new Point(8, top + 3);
            lbl.AutoSize = true;
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Location = new Point(110, top);
            cbo.Width = 220;
            Controls.Add(lbl);
            Controls.Add(cbo);
            return cbo;
        }

        /// <summary>Fills the lists from the subject's knowledge units and the difficulties.</summary>
        public void MasterReset()
        {
            Fill(cboClass, DbConnect.Select("Select ClassID, ClassNbr + ' - ' + Descr From QClass Where SubjectID=" + PubFuncs.ToGuid(PublicVars.SubParentID) + " Order By ClassNbr", DbConnect.CnMain));
            Fill(cboDiff, DbConnect.Select("Select DiffID, Descr From DiffDegree Order By DiffID", DbConnect.CnMain));
        }

        /// <summary>
        /// Item 0 is always "(Tất cả)" with a null id, and ids is kept parallel to Items in the
        /// combo's Tag. For example, the first DiffDegree row becomes item 1, and ids[1] holds its
        /// DiffID.
        /// </summary>
        private static void Fill(ComboBox cbo, DataTable tb)
        {
            List<object> ids = new List<object>();
            cbo.Items.Clear();
            cbo.Items.Add("(Tất cả)");
            ids.Add(null);
            foreach (DataRow row in tb.Rows)
            {
                cbo.Items.Add(row[1].ToString());
                ids.Add(row[0]);
            }
            cbo.Tag = ids;
            cbo.SelectedIndex = 0;
        }

        /// <summary>Clears every condition.</summary>
        public void MasterClear()
        {
            // The index is set to -1 when the list is still empty, that is before MasterReset has
            // filled it.
            cboClass.SelectedIndex = cboClass.Items.Count > 0 ? 0 : -1;
            cboDiff.SelectedIndex = cboDiff.Items.Count > 0 ? 0 : -1;
            chkFree.Checked = false;
        }

        public string FilterString
        {
            get
            {
                // "1=1" lets every later condition begin with " And".
                string s = "Select * From vQQuestionListBrief Where 1=1 And OSubjectID=" + PubFuncs.ToGuid(PublicVars.SubParentID);
                // An index above 0 is a real entry. Index 0 ("all") and -1 (empty list) add no
                // condition.
                if (cboClass.SelectedIndex > 0) s += " And ClassID=" + PubFuncs.ToGuid(((List<object>)cboClass.Tag)[cboClass.SelectedIndex]);
                if (cboDiff.SelectedIndex > 0) s += " And DiffID=" + Convert.ToInt32(((List<object>)cboDiff.Tag)[cboDiff.SelectedIndex]);
                // A null Used counts as 0, so "not yet used" means Used is null, zero or negative.
                if (chkFree.Checked) s += " And IIF(Used is null,0,Used)<=0";
                return s;
            }
        }
    }
}
