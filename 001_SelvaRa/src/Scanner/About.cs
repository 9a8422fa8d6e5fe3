/*
 * Builds a fixed-size dialog of four navy labels: the product title in bold, the version, and then
 * either the two registration lines or the trial notice. Which of these is shown is decided once,
 * when the form is made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelvaRa.Scanner
{
    /// <summary>
    /// Product information: name, version and the licensee's lines, or the trial notice when the
    /// copy is not registered.
    /// </summary>
    public class About : FormBase
    {
        public About()
        {
            ClientSize = new Size(360, 200);
            AllowSizing = false;
            Text = "Thông tin sản phẩm";
            panelHeader.Size = new Size(360, 20);
            lblTitle.Size = shadow.Size = new Size(350, 20);
            lblTitle.Text = shadow.Text = "Thông tin sản phẩm";
            // Either flag counts as registered; the trial lines are shown only when both are
            // false.
            bool registered = PubVars.IsValid || PubVars.UseSD;
            string[] lines =
            {
                PublicVars.msgTitle,
                "Phiên bản " + PublicVars.ProductVersion,
                registered ? PublicVars.RegInfoLine1 : "Bản Chạy Thử",
                registered ? PublicVars.RegInfoLine2 : "Chưa đăng ký bản quyền sử dụng."
            };
            for (int i = 0; i < lines.Length; i++)
            {
                Label l = new Label();
                l.Text = lines[i];
                // Rows are 26 px apart starting at y = 34, so the four labels sit at 34, 60, 86
                // and 112, all above the separator at 146.
                l.Bounds = new Rectangle(20, 34 + 26 * i, 320, 20);
                l.ForeColor = Color.Navy;
                if (i == 0)
                    l.Font = new Font("Tahoma", 10F, FontStyle.Bold);
                Controls.Add(l);
            }
            LineLabel.Bounds = new Rectangle(0, 146, 360, 2);
            // Only the close button is left, relabelled and moved next to the separator.
            bnOK1.Visible = false;
            bnExit1.Text = "Đóng";
            bnExit1.Location = new Point(275, 155);
            bnExit1.Click += delegate { Close(); };
        }
    }
}
