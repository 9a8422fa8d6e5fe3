/*
 * Lists the tables of the workbook behind cnn, which the caller must set before showing the form,
 * and lets the user pick one. The caller reads the choice from cboSheets once the dialog returns
 * DialogResult.Yes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Marker
{
    /// <summary>
    /// Picks the sheet of a workbook (cnn, an Excel connection) to import from.
    /// </summary>
    public class SheetSelect : FormBase
    {
        public OleDbConnection cnn;
        public ComboBox cboSheets = new ComboBox();

        public SheetSelect()
        {
            ClientSize = new Size(300, 130);
            panelHeader.Size = new Size(300, 20);
            lblTitle.Text = shadow.Text = "Chọn Trang Dữ Liệu";
            Text = lblTitle.Text;
            Label l = new Label();
            l.Text = "Trang";
            l.Bounds = new Rectangle(16, 38, 60, 20);
            cboSheets.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSheets.Bounds = new Rectangle(80, 36, 200, 21);
            Controls.Add(l);
            Controls.Add(cboSheets);
            LineLabel.Bounds = new Rectangle(0, 68, 300, 2);
            bnOK1.Location = new Point(134, 76);
            bnExit1.Location = new Point(215, 76);
            // OK does nothing until a sheet is selected.
            bnOK1.Click += delegate { if (cboSheets.Text != "") DialogResult = DialogResult.Yes; };
            bnExit1.Click += delegate { Close(); };
            AllowSizing = false;
            Load += new EventHandler(SheetSelect_Load);
        }

        private void SheetSelect_Load(object sender, EventArgs e)
        {
            try
            {
                cnn.Open();
                // Each row of the Tables schema gives one table name, and these names fill the
                // list.
                foreach (DataRow r in cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null).Rows)
                    cboSheets.Items.Add(r["TABLE_NAME"].ToString());
            }
            catch
            {
                // A failure to open the file or read the schema only shows a message, and the list
                // may then be empty.
                PmtSoft.Windows.Forms.MsgBox.Show("Không đọc được file Excel.", PublicVars.msgTitle);
            }
            finally
            {
                // The connection is closed on every path, so the caller gets it back closed.
                cnn.Close();
            }
            // Preselects the first sheet so that OK works at once.
            if (cboSheets.Items.Count > 0) cboSheets.SelectedIndex = 0;
        }
    }
}
