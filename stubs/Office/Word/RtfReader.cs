// Part of the Word stand-in: reads RTF into text plus runs of font, size, style and colour (the
// box's own reader misplaces formatting next to \u characters). Header and footer text is kept apart.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    internal class RtfReader
    {
        class State
        {
            public int Font, Color, Back, Skip = 1;
            public float Size = 12;
            public FontStyle Style;
            public string Dest = "";

            public State Copy() { return (State)MemberwiseClone(); }
        }

        class Run
        {
            public int Start, Length;
            public State Format;
        }

        public readonly StringBuilder Text = new StringBuilder(), Header = new StringBuilder(), Footer = new StringBuilder();
        readonly List<Run> runs = new List<Run>();
        readonly Dictionary<int, string> fonts = new Dictionary<int, string>();
        readonly List<Color> colors = new List<Color>();
        readonly StringBuilder name = new StringBuilder();
        int red, green, blue;

        public RtfReader(string rtf)
        {
            var stack = new Stack<State>();
            var st = new State();
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { stack.Push(st); st = st.Copy(); }
                else if (c == '}') { if (st.Dest == "fonttbl" && name.Length > 0) Name(st); st = stack.Count > 0 ? stack.Pop() : st; }
                else if (c == '\r' || c == '\n') { }
                else if (c != '\\') Add(st, c);
                else if (++i < rtf.Length && !char.IsLetter(rtf[i]))
                {
                    c = rtf[i];
                    // Each \'hh byte is always read as Windows-1252 in this stub, ignoring
                    // \ansicpg and font charsets, which Word honours when it reads RTF.
                    if (c == '\'') { Add(st, Encoding.GetEncoding(1252).GetString(new[] { Convert.ToByte(rtf.Substring(i + 1, 2), 16) })[0]); i += 2; }
                    else if (c == '*') st.Dest = "skip";
                    else if (c == '~') Add(st, '\u00a0');
                    else if (c == '\\' || c == '{' || c == '}') Add(st, c);
                }
                else
                {
                    int j = i;
                    while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                    string word = rtf.Substring(i, j - i);
                    int k = j;
                    if (k < rtf.Length && rtf[k] == '-') k++;
                    while (k < rtf.Length && char.IsDigit(rtf[k])) k++;
                    int? arg = k > j ? int.Parse(rtf.Substring(j, k - j)) : (int?)null;
                    i = k < rtf.Length && rtf[k] == ' ' ? k : k - 1;
                    Word(st, word, arg, rtf, ref i);
                }
            }
        }

        void Word(State st, string word, int? arg, string rtf, ref int i)
        {
            bool on = arg != 0;
            switch (word)
            {
                case "par": case "line": case "row": case "page": case "sect": Add(st, '\n'); break;
                case "tab": case "cell": Add(st, '\t'); break;
                case "b": st.Style = on ? st.Style | FontStyle.Bold : st.Style & ~FontStyle.Bold; break;
                case "i": st.Style = on ? st.Style | FontStyle.Italic : st.Style & ~FontStyle.Italic; break;
                case "ul": case "uldb": case "ulw": case "uld": st.Style = on ? st.Style | FontStyle.Underline : st.Style & ~FontStyle.Underline; break;
                case "ulnone": st.Style &= ~FontStyle.Underline; break;
                case "plain": st.Style = 0; st.Size = 12; st.Color = st.Back = 0; break;
                case "fs": st.Size = (arg ?? 24) / 2f; break;
                case "f": st.Font = arg ?? 0; break;
                case "cf": st.Color = arg ?? 0; break;
                case "highlight": case "cb": case "chcbpat": st.Back = arg ?? 0; break;
                case "uc": st.Skip = arg ?? 1; break;
                case "u":
                    Add(st, (char)(ushort)(short)(arg ?? 63));
                    for (int n = 0; n < st.Skip && i + 1 < rtf.Length; n++)
                        if (rtf[++i] == '\\' && rtf[i + 1] == '\'') i += 3;
                    break;
                case "red": red = arg ?? 0; break;
                case "green": green = arg ?? 0; break;
                case "blue": blue = arg ?? 0; break;
                case "fonttbl": case "colortbl": st.Dest = word; break;
                // Left, right and first-page headers all land in one Header buffer here, and the
                // footers likewise in one Footer buffer, whereas Word keeps each of them as a
                // separate header or footer.
                case "header": case "headerl": case "headerr": case "headerf": st.Dest = "header"; break;
                case "footer": case "footerl": case "footerr": case "footerf": st.Dest = "footer"; break;
                // Pictures and embedded objects are dropped in this stub, whereas Word keeps them
                // when it reads RTF.
                case "stylesheet": case "info": case "pict": case "object": case "listtable": case "listoverridetable": st.Dest = "skip"; break;
            }
        }

        void Name(State st)
        {
            fonts[st.Font] = name.ToString().Trim().TrimEnd(';');
            name.Clear();
        }

        void Add(State st, char c)
        {
            switch (st.Dest)
            {
                case "": break;
                case "header": Header.Append(c); return;
                case "footer": Footer.Append(c); return;
                case "fonttbl": if (c == ';') Name(st); else name.Append(c); return;
                case "colortbl": if (c == ';') { colors.Add(Color.FromArgb(red, green, blue)); red = green = blue = 0; } return;
                default: return;
            }
            Run last = runs.Count > 0 ? runs[runs.Count - 1] : null;
            if (last == null || last.Format.Font != st.Font || last.Format.Size != st.Size || last.Format.Style != st.Style || last.Format.Color != st.Color || last.Format.Back != st.Back)
                runs.Add(last = new Run { Start = Text.Length, Format = st.Copy() });
            last.Length++;
            Text.Append(c);
        }

        /// <summary>The last \par of RTF is Word's final paragraph mark, not a line of its own.</summary>
        public static string Trim(StringBuilder sb)
        {
            string s = sb.ToString();
            return s.EndsWith("\n") ? s.Substring(0, s.Length - 1) : s;
        }

        /// <summary>Gives the characters of box from at the read formatting; shading goes to shade.</summary>
        public void Apply(RichTextBox box, int at, int length, Action<int, int, Color> shade)
        {
            foreach (Run r in runs)
            {
                int len = Math.Min(r.Length, length - r.Start);
                if (len <= 0) break;
                if (r.Format.Back > 0 && r.Format.Back < colors.Count) shade(at + r.Start, at + r.Start + len, colors[r.Format.Back]);
                // The box fails to format a range that ends at the start of a line: line ends are left out.
                int n = len;
                while (n > 0 && Text[r.Start + n - 1] == '\n') n--;
                if (n == 0) continue;
                string face;
                box.Select(at + r.Start, n);
                box.SelectionFont = new System.Drawing.Font(fonts.TryGetValue(r.Format.Font, out face) ? face : box.Font.Name, r.Format.Size, r.Format.Style);
                box.SelectionColor = r.Format.Color < colors.Count ? colors[r.Format.Color] : Color.Black;
            }
        }
    }
}
