using System;

namespace SelvaRa.Scanner
{
    /// <summary>
    /// Recognition of one chosen sheet image, shown without writing a lot's result file.
    /// </summary>
    public class DoScanFile : Progress
    {
        public DoScanFile()
        {
            singleFile = true;
            lblTitle.Text = shadow.Text = "Nhận dạng một bài";
            txtFolder.Text = "";
            txtLot.Enabled = false;
        }
    }
}
