// Replacement of the PmtSoft font converter: Vietnamese text between Unicode and the ABC (TCVN3,
// TCVN 5712 VN3) code table. ABC text keeps one char per code (0xA1-0xFE), as an ABC font shows it.
using System.Collections.Generic;
using System.Text;

namespace PmtSoft.Utilities.FontConvert
{
    public static class FontConvert
    {
        // Unicode letters and their TCVN3 codes, in the same order.
        private const string Uni =
            "àảãáạăằẳẵắặâầẩẫấậđèẻẽéẹêềểễếệìỉĩíịòỏõóọôồổỗốộơờởỡớợùủũúụưừửữứựỳỷỹýỵĂÂÊÔƠƯĐ";
        private static readonly byte[] Abc =
        {
            0xB5, 0xB6, 0xB7, 0xB8, 0xB9, 0xA8, 0xBB, 0xBC, 0xBD, 0xBE, 0xC6, 0xA9, 0xC7, 0xC8, 0xC9, 0xCA, 0xCB, 0xAE,
            0xCC, 0xCE, 0xCF, 0xD0, 0xD1, 0xAA, 0xD2, 0xD3, 0xD4, 0xD5, 0xD6, 0xD7, 0xD8, 0xDC, 0xDD, 0xDE,
            0xDF, 0xE1, 0xE2, 0xE3, 0xE4, 0xAB, 0xE5, 0xE6, 0xE7, 0xE8, 0xE9, 0xAC, 0xEA, 0xEB, 0xEC, 0xED, 0xEE,
            0xEF, 0xF1, 0xF2, 0xF3, 0xF4, 0xAD, 0xF5, 0xF6, 0xF7, 0xF8, 0xF9, 0xFA, 0xFB, 0xFC, 0xFD, 0xFE,
            0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7
        };
        private static readonly Dictionary<char, char> toAbc = new Dictionary<char, char>();
        private static readonly Dictionary<char, char> toUni = new Dictionary<char, char>();

        static FontConvert()
        {
            for (int i = 0; i < Uni.Length; i++)
            {
                toAbc[Uni[i]] = (char)Abc[i];
                toUni[(char)Abc[i]] = Uni[i];
            }
            // TCVN3 has no codes for capitals with a tone mark: they take the small letter's code
            // and are shown capital by the ABC capital fonts (.VnTimeH ...).
            for (int i = 0; i < Uni.Length - 7; i++)
            {
                char up = char.ToUpperInvariant(Uni[i]);
                if (!toAbc.ContainsKey(up)) toAbc[up] = (char)Abc[i];
            }
        }

        /// <summary>Unicode (composed or decomposed) to ABC.</summary>
        public static string UniToAbc(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            StringBuilder sb = new StringBuilder(text.Length);
            char c;
            foreach (char u in text.Normalize(NormalizationForm.FormC))
                sb.Append(toAbc.TryGetValue(u, out c) ? c : u);
            return sb.ToString();
        }

        /// <summary>ABC to Unicode; letters that were capitals with a tone mark come back small.</summary>
        public static string AbcToUni(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            StringBuilder sb = new StringBuilder(text.Length);
            char c;
            foreach (char a in text)
                sb.Append(toUni.TryGetValue(a, out c) ? c : a);
            return sb.ToString();
        }
    }
}
