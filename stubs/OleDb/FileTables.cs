// Stand-in for two file providers behind System.Data.OleDb: Jet's "Excel 8.0" driver (a workbook read
// through NPOI; HDR=Yes, sheets named "Sheet1$", columns typed by their values) and Visual FoxPro's
// vfpoledb (a folder of dBase III tables, read and updated in place here). They take the statements
// the program sends them: Select * From [t] [Where .F. | Where [CStr(]col[)]='v'] and
// Update t Set a=? Where b=?.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal static class FileTables
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Encoding Enc = Encoding.GetEncoding(1252);

        private sealed class Field
        {
            public string Name;
            public char Type;
            public int Off, Len, Dec;
        }

        internal static DataTable Query(OleDbCommand cmd)
        {
            Match m = Regex.Match(cmd.CommandText, @"^\s*select\s+\*\s+from\s+(?:\[([^\]]+)\]|(\S+))\s*(?:where\s+(.+?))?\s*$", I);
            // Only Select * with the where forms below is accepted. Any other statement throws
            // NotSupportedException in this stub, whereas Jet and the Visual FoxPro provider run
            // general SQL.
            if (!m.Success) throw new NotSupportedException("Not supported by this provider: " + cmd.CommandText);
            string name = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value, where = m.Groups[3].Value;
            DataTable t = cmd.Connection.Kind == OleDbConnection.Kinds.Excel ? Sheet(cmd.Connection.FilePath, name) : Dbf(cmd.Connection, name);
            if (where == "") return t;
            Match c = Regex.Match(where, @"^(?:cstr\s*\(\s*\[?(\w+)\]?\s*\)|\[?(\w+)\]?)\s*=\s*'((?:[^']|'')*)'$", I);
            if (!c.Success && !Regex.IsMatch(where, @"^(\.f\.|false)$", I)) throw new NotSupportedException("Not supported by this provider: " + where);
            foreach (DataRow r in t.Select())
                if (!c.Success || !Same(r[c.Groups[1].Success ? c.Groups[1].Value : c.Groups[2].Value], c.Groups[3].Value.Replace("''", "'")))
                    t.Rows.Remove(r);
            return t;
        }

        internal static IEnumerable<KeyValuePair<string, string>> Sheets(string path)
        {
            List<KeyValuePair<string, string>> l = new List<KeyValuePair<string, string>>();
            IWorkbook wb = Book(path);
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                string n = wb.GetSheetName(i) + "$";
                l.Add(new KeyValuePair<string, string>(n.IndexOf(' ') >= 0 ? "'" + n + "'" : n, "TABLE"));
            }
            l.Sort((a, b) => string.Compare(a.Key, b.Key, StringComparison.OrdinalIgnoreCase));
            return l;
        }

        // Text compares without case (as Jet and FoxPro do); a number compares by value.
        private static bool Same(object v, object want)
        {
            if (v is DBNull || want == null || want is DBNull) return false;
            double b;
            if ((v is double || v is int) && double.TryParse(Convert.ToString(want, CultureInfo.CurrentCulture), out b))
                return Convert.ToDouble(v) == b;
            return string.Equals(Convert.ToString(v, CultureInfo.CurrentCulture).Trim(), Convert.ToString(want, CultureInfo.CurrentCulture).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static IWorkbook Book(string path)
        {
            using (FileStream fs = File.OpenRead(path)) return WorkbookFactory.Create(fs);
        }

        private static DataTable Sheet(string path, string name)
        {
            name = name.Trim('\'');
            ISheet sh = Book(path).GetSheet(name.EndsWith("$") ? name.Substring(0, name.Length - 1) : name);
            if (sh == null) throw new InvalidOperationException("'" + name + "' is not a valid name.");
            IRow head = null;
            List<object[]> rows = new List<object[]>();
            for (int r = sh.FirstRowNum; r <= sh.LastRowNum; r++)
            {
                IRow row = sh.GetRow(r);
                if (row == null || row.LastCellNum <= 0) continue;
                if (head == null)
                {
                    head = row;
                    continue;
                }
                object[] v = new object[head.LastCellNum];
                bool any = false;
                for (int c = 0; c < v.Length; c++) any |= (v[c] = Cell(row.GetCell(c))) != null;
                if (any) rows.Add(v);
            }
            DataTable t = new DataTable(name);
            for (int c = 0; head != null && c < head.LastCellNum; c++)
            {
                // A column takes the type of its values, or text when they are mixed.
                Type ty = null;
                // Jet guesses a column's type from its first rows (eight by default) and gives
                // null for cells of a less common type. This stub looks at every row and turns a
                // mixed column into text instead.
                foreach (object[] v in rows) if (v[c] != null) ty = ty == null || ty == v[c].GetType() ? v[c].GetType() : typeof(string);
                string h = Convert.ToString(Cell(head.GetCell(c)), CultureInfo.CurrentCulture), n = h == "" ? "F" + (c + 1) : h;
                for (int k = 1; t.Columns.Contains(n); k++) n = h + k;
                t.Columns.Add(n, ty ?? typeof(string));
            }
            foreach (object[] v in rows)
            {
                for (int c = 0; c < v.Length; c++)
                    v[c] = v[c] == null ? DBNull.Value : t.Columns[c].DataType == typeof(string) ? Convert.ToString(v[c], CultureInfo.CurrentCulture) : v[c];
                t.Rows.Add(v);
            }
            t.AcceptChanges();
            return t;
        }

        private static object Cell(ICell c)
        {
            if (c == null) return null;
            CellType type = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
            if (type == CellType.Numeric) return DateUtil.IsCellDateFormatted(c) ? (object)c.DateCellValue : c.NumericCellValue;
            if (type == CellType.Boolean) return c.BooleanCellValue;
            if (type == CellType.String) return c.StringCellValue == "" ? null : c.StringCellValue;
            return null;
        }

        private static string DbfFile(OleDbConnection cn, string name)
        {
            foreach (string f in Directory.GetFiles(cn.FilePath))
                if (string.Equals(Path.GetFileName(f), name + ".dbf", StringComparison.OrdinalIgnoreCase)) return f;
            throw new FileNotFoundException("File '" + name + ".dbf' does not exist.");
        }

        // dBase header: record count at 4, header length at 8, record length at 10, then 32-byte field
        // descriptors (name, type at 11, length at 16, decimals at 17) up to 0x0D; records start with
        // a deletion flag ('*').
        private static List<Field> Fields(byte[] b)
        {
            List<Field> fs = new List<Field>();
            int off = 1;
            for (int p = 32; p + 32 <= BitConverter.ToUInt16(b, 8) && b[p] != 0x0D; p += 32)
            {
                string n = Enc.GetString(b, p, 11);
                Field f = new Field { Name = n.Substring(0, (n + "\0").IndexOf('\0')), Type = char.ToUpperInvariant((char)b[p + 11]), Off = off, Len = b[p + 16], Dec = b[p + 17] };
                off += f.Len;
                fs.Add(f);
            }
            return fs;
        }

        private static DataTable Dbf(OleDbConnection cn, string name)
        {
            byte[] b = File.ReadAllBytes(DbfFile(cn, name));
            List<Field> fs = Fields(b);
            DataTable t = new DataTable(name);
            foreach (Field f in fs)
                t.Columns.Add(f.Name, f.Type == 'N' || f.Type == 'F' ? typeof(double) : f.Type == 'D' ? typeof(DateTime) : f.Type == 'L' ? typeof(bool) : f.Type == 'I' ? typeof(int) : typeof(string));
            int count = BitConverter.ToInt32(b, 4), head = BitConverter.ToUInt16(b, 8), len = BitConverter.ToUInt16(b, 10);
            for (int r = 0; r < count; r++)
            {
                int pos = head + r * len;
                if (b[pos] != '*') t.Rows.Add(fs.ConvertAll(f => Get(b, pos + f.Off, f)).ToArray());
            }
            t.AcceptChanges();
            return t;
        }

        private static object Get(byte[] b, int pos, Field f)
        {
            string s = Enc.GetString(b, pos, f.Len).Trim();
            switch (f.Type)
            {
                case 'C': return Enc.GetString(b, pos, f.Len).TrimEnd();
                case 'N':
                case 'F':
                    double d;
                    return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : DBNull.Value;
                case 'D': return s == "" ? DBNull.Value : (object)DateTime.ParseExact(s, "yyyyMMdd", CultureInfo.InvariantCulture);
                case 'L': return s == "" || "TtYyFfNn".IndexOf(s[0]) < 0 ? DBNull.Value : (object)("TtYy".IndexOf(s[0]) >= 0);
                case 'I': return BitConverter.ToInt32(b, pos);
                default: return DBNull.Value;
            }
        }

        internal static int Update(OleDbCommand cmd)
        {
            Match m = Regex.Match(cmd.CommandText, @"^\s*update\s+\[?([^\]\s]+)\]?\s+set\s+\[?(\w+)\]?\s*=\s*\?\s+where\s+\[?(\w+)\]?\s*=\s*\?\s*$", I);
            // An Update against a workbook throws NotSupportedException in this stub, whereas
            // Jet's Excel driver can update cells.
            if (!m.Success || cmd.Connection.Kind != OleDbConnection.Kinds.Dbf) throw new NotSupportedException("Not supported by this provider: " + cmd.CommandText);
            string file = DbfFile(cmd.Connection, m.Groups[1].Value);
            byte[] b = File.ReadAllBytes(file);
            List<Field> fs = Fields(b);
            Field set = fs.Find(f => string.Equals(f.Name, m.Groups[2].Value, StringComparison.OrdinalIgnoreCase));
            Field key = fs.Find(f => string.Equals(f.Name, m.Groups[3].Value, StringComparison.OrdinalIgnoreCase));
            if (set == null || key == null) throw new InvalidOperationException("Column not found: " + (set == null ? m.Groups[2].Value : m.Groups[3].Value));
            int count = BitConverter.ToInt32(b, 4), head = BitConverter.ToUInt16(b, 8), len = BitConverter.ToUInt16(b, 10), n = 0;
            for (int r = 0; r < count; r++)
            {
                int pos = head + r * len;
                if (b[pos] == '*' || !Same(Get(b, pos + key.Off, key), cmd.Parameters[1].Value)) continue;
                Put(b, pos + set.Off, set, cmd.Parameters[0].Value);
                n++;
            }
            if (n > 0) File.WriteAllBytes(file, b);
            return n;
        }

        private static void Put(byte[] b, int pos, Field f, object v)
        {
            string s = "";
            bool none = v == null || v is DBNull;
            if (f.Type == 'I')
            {
                BitConverter.GetBytes(none ? 0 : Convert.ToInt32(v)).CopyTo(b, pos);
                return;
            }
            if (none) s = "";
            else if (f.Type == 'N' || f.Type == 'F')
            {
                double d;
                if (!(v is string) || !double.TryParse((string)v, NumberStyles.Float, CultureInfo.CurrentCulture, out d)) d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                s = d.ToString("F" + f.Dec, CultureInfo.InvariantCulture);
                s = s.Length > f.Len ? new string('*', f.Len) : s.PadLeft(f.Len);
            }
            else if (f.Type == 'L') s = Convert.ToBoolean(v) ? "T" : "F";
            else if (f.Type == 'D') s = Convert.ToDateTime(v).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            else s = Convert.ToString(v, CultureInfo.CurrentCulture);
            s = s.Length > f.Len ? s.Substring(0, f.Len) : s.PadRight(f.Len);
            Enc.GetBytes(s, 0, f.Len, b, pos);
        }
    }
}
