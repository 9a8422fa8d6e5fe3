/*
 * Fills a list from one of two tables depending on IsHeader, which the caller sets before showing
 * the window. Each table's key column is aliased to ID, so the same DisplayMember and ValueMember
 * serve both tables. A double-click or OK copies the selected ID and name into HFFTID and Descr
 * and closes with Yes. With nothing selected, both do nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// Picks a header or footer block (HFFT) or, for IsHeader 2, a page template (PrintTemplate)
    /// of System.dat; a choice is reported as DialogResult.Yes with its HFFTID and Descr.
    /// </summary>
    public class HFFTSelect : FormBase
    {
        /// <summary>
        /// 2 lists page templates, 1 headers and any other value footers. Headers and footers both
        /// list every HFFT row, so this value only changes the title for them.
        /// </summary>
        public int IsHeader = 1;
        public string HFFTID = "";
        public string Descr = "";
        private ListBox lstItems;

        public HFFTSelect()
        {
            lstItems = new ListBox();
            lstItems.Location = new Point(8, 28);
            lstItems.Size = new Size(300, 200);
            lstItems.DoubleClick += new EventHandler(bnOK1_Click);
            Controls.Add(lstItems);
            ClientSize = new Size(316, 290);
            panelHeader.Size = new Size(316, 20);
            LineLabel.Location = new Point(0, 236);
            LineLabel.Size = new Size(316, 2);
            bnOK1.Location = new Point(152, 244);
            bnExit1.Location = new Point(233, 244);
            bnOK1.Click += new EventHandler(bnOK1_Click);
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(HFFTSelect_Load);
        }

        private void HFFTSelect_Load(object sender, EventArgs e)
        {
            lblTitle.Text = shadow.Text = IsHeader == 2 ? "Chọn trang mẫu" : IsHeader == 1 ? "Chọn tiêu đề đầu trang" : "Chọn tiêu đề cuối trang";
            lstItems.DataSource = IsHeader == 2
                ? DbConnect.Select("Select TemplateID As ID, Descr From PrintTemplate Order By Descr", DbConnect.CnMain)
                : DbConnect.Select("Select HFFTID As ID, Descr From HFFT Order By Descr", DbConnect.CnMain);
            lstItems.DisplayMember = "Descr";
            lstItems.ValueMember = "ID";
        }

        private void bnOK1_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedIndex < 0) return;
            HFFTID = lstItems.SelectedValue.ToString();
            // The list's Text is the display text of the selected row, that is its Descr.
            Descr = lstItems.Text;
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
