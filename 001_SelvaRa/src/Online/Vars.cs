/*
 * Lets the user pick a list file in a standard open dialog, offering Excel, text and CSV files
 * first and all files second.
 */
using System.Windows.Forms;

namespace SelvaRa.Online
{
    static class Vars
    {
        // Hỏi file danh sách; "" khi người dùng bỏ qua
        public static string OpenFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The first filter is selected by default, so only .xls, .txt and .csv files are
            // listed until the user switches.
            dlg.Filter = "Excel, Text (*.xls;*.txt;*.csv)|*.xls;*.txt;*.csv|Tất cả (*.*)|*.*";
            dlg.Title = "Chọn file danh sách";
            if (dlg.ShowDialog() == DialogResult.OK) return dlg.FileName;
            return "";
        }
    }
}
