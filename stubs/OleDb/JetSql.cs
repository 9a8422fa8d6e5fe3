// Stand-in for the Jet 4.0 engine behind System.Data.OleDb: turns the Jet SQL the program writes into
// SQLite's and runs it through Mono.Data.Sqlite; saved action queries are rows of the table _Procs
// (Name, Body) of the database. Values come back as Jet types them: GUID as Guid (stored as lowercase
// text), Yes/No as bool, Long, COUNT and integer literals as int, dates as DateTime, OLE as byte[].
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string G = "[0-9A-Fa-f]{8}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{4}-[0-9A-Fa-f]{12}";
        private static readonly Regex GuidText = new Regex(@"^\{?(" + G + @")\}?$");

        static JetSql()
        {
            SqliteFunction.RegisterFunction(typeof(CStr));
        }

        internal static SqliteConnection Open(string path)
        {
            SqliteConnection cn = new SqliteConnection("Data Source=" + path + ";BinaryGUID=False;FailIfMissing=True");
            cn.Open();
            return cn;
        }

        internal static int Execute(OleDbCommand cmd)
        {
            using (SqliteCommand c = Prepare(cmd)) return c.ExecuteNonQuery();
        }

        internal static DataTable Query(OleDbCommand cmd)
        {
            using (SqliteCommand c = Prepare(cmd))
            using (SqliteDataReader r = c.ExecuteReader())
            {
                int n = r.FieldCount;
                Type[] types = new Type[n];
                for (int i = 0; i < n; i++) types[i] = r.GetDataTypeName(i) == "" ? null : r.GetFieldType(i);
                List<object[]> rows = new List<object[]>();
                while (r.Read())
                {
                    object[] v = new object[n];
                    r.GetValues(v);
                    rows.Add(v);
                }
                DataTable t = new DataTable();
                for (int i = 0; i < n; i++)
                {
                    // An expression column has no declared type: its first value gives it.
                    if (types[i] == null) foreach (object[] v in rows) if (!(v[i] is DBNull)) { types[i] = v[i].GetType(); break; }
                    Type ty = types[i] == null ? typeof(string) : types[i] == typeof(long) ? typeof(int) : types[i];
                    string name = r.GetName(i), nm = name;
                    for (int k = 1; t.Columns.Contains(nm); k++) nm = name + k;
                    t.Columns.Add(nm, ty);
                }
                t.BeginLoadData();
                foreach (object[] v in rows)
                {
                    for (int i = 0; i < n; i++)
                        if (!(v[i] is DBNull) && v[i].GetType() != t.Columns[i].DataType)
                            v[i] = Convert.ChangeType(v[i], t.Columns[i].DataType, CultureInfo.InvariantCulture);
                    t.LoadDataRow(v, true);
                }
                t.EndLoadData();
                return t;
            }
        }

        private static SqliteCommand Prepare(OleDbCommand cmd)
        {
            string sql = cmd.CommandText.Trim();
            List<object> args = cmd.Parameters.ConvertAll(p => Value(p.Value));
            Match m = Regex.Match(sql, @"^exec(?:ute)?\s+(\w+)\s*(.*)$", I);
            if (cmd.CommandType == CommandType.StoredProcedure || m.Success)
            {
                if (m.Success) args = ProcArgs(m.Groups[2].Value, args);
                sql = ProcBody(cmd.Connection, m.Success ? m.Groups[1].Value : sql, ref args);
            }
            else sql = Translate(sql);
            SqliteCommand c = new SqliteCommand(sql, cmd.Connection.Lite);
            foreach (object a in args) c.Parameters.Add(new SqliteParameter { Value = a });
            return c;
        }

        // A parameter value as it is stored: GUIDs (Guid or "{...}" text) as lowercase text, bool as 0/1.
        private static object Value(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is Guid) return ((Guid)v).ToString("D");
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal || v is float) return Convert.ToDouble(v);
            Match m = v is string ? GuidText.Match((string)v) : Match.Empty;
            return m.Success ? m.Groups[1].Value.ToLowerInvariant() : v;
        }

        // Arguments of "Exec proc a,b": '...' strings, {guid}s, numbers or "?" (the next parameter).
        private static List<object> ProcArgs(string text, List<object> pars)
        {
            List<object> args = new List<object>();
            int k = 0;
            foreach (Match a in Regex.Matches(text, "'(?:[^']|'')*'|[^,]+"))
            {
                string s = a.Value.Trim();
                if (s == "?") args.Add(pars[k++]);
                else args.Add(Value(s.StartsWith("'") ? s.Substring(1, s.Length - 2).Replace("''", "'") : s));
            }
            return args;
        }

        // The saved query's body; its ?1, ?2 ... take the arguments by number.
        private static string ProcBody(OleDbConnection cn, string name, ref List<object> args)
        {
            object body;
            using (SqliteCommand c = new SqliteCommand("SELECT Body FROM _Procs WHERE Name=?", cn.Lite))
            {
                c.Parameters.Add(new SqliteParameter { Value = name });
                body = c.ExecuteScalar();
            }
            if (body == null) throw new InvalidOperationException("The Microsoft Jet database engine cannot find the input table or query '" + name + "'.");
            List<object> a = args, order = new List<object>();
            string sql = Regex.Replace(body.ToString(), @"\?(\d+)", m =>
            {
                order.Add(a[int.Parse(m.Groups[1].Value) - 1]);
                return "?";
            });
            args = order;
            return sql;
        }

        internal static string Translate(string sql)
        {
            // String literals are set aside (\u0001n\u0002) so that the rewrites never touch them.
            List<string> lits = new List<string>();
            string s = Regex.Replace(sql, "'(?:[^']|'')*'", m =>
            {
                lits.Add(m.Value);
                return "\u0001" + (lits.Count - 1) + "\u0002";
            });
            s = Regex.Replace(s, @"\{(" + G + @")\}", m => "'" + m.Groups[1].Value.ToLowerInvariant() + "'");
            s = Regex.Replace(s, "#([^#]+)#", m => "'" + DateTime.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            s = Regex.Replace(s, @"\bdelete\s+\*\s*from\b", "DELETE FROM", I);
            s = Regex.Replace(s, @"\bOriginal_\w+", "?");
            s = Regex.Replace(s, @"\bLen\s*\(", "length(", I);
            // Jet's "+" joins text: next to a string literal or CStr(x) it becomes "||".
            s = Regex.Replace(s, @"(\u0002|\bCStr\s*\(\s*\w+\s*\))\s*\+", "$1||", I);
            s = Regex.Replace(s, @"\+(\s*\u0001)", "||$1");
            s = UpdateJoin(Top(s));
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m =>
            {
                string lit = lits[int.Parse(m.Groups[1].Value)];
                Match g = GuidText.Match(lit.Substring(1, lit.Length - 2));
                return g.Success && lit[1] == '{' ? "'" + g.Groups[1].Value.ToLowerInvariant() + "'" : lit;
            });
        }

        // SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n at the end of that (sub)select.
        private static string Top(string s)
        {
            Match m;
            while ((m = Regex.Match(s, @"\bselect\s+(distinct\s+)?top\s+(\d+)\s+", I)).Success)
            {
                int depth = 0, i = m.Index + m.Length;
                for (; i < s.Length; i++)
                {
                    if (s[i] == '(') depth++;
                    else if (s[i] == ')' && --depth < 0) break;
                }
                s = s.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + s.Substring(m.Index + m.Length, i - m.Index - m.Length)
                    + " LIMIT " + m.Groups[2].Value + s.Substring(i);
            }
            return s;
        }

        // UPDATE a INNER JOIN b ON c SET a.x=b.y ... WHERE w  becomes  UPDATE a SET x=b.y ... FROM b WHERE (c) AND (w).
        private static string UpdateJoin(string s)
        {
            Match m = Regex.Match(s, @"^\s*update\s+(\w+)\s+inner\s+join\s+(\w+)\s+on\s+(.+?)\s+set\s+(.+?)(?:\s+where\s+(.+))?$", I);
            if (!m.Success) return s;
            string sets = string.Join(",", Array.ConvertAll(m.Groups[4].Value.Split(','), x => Regex.Replace(x, @"^\s*\w+\.", "")));
            return "UPDATE " + m.Groups[1].Value + " SET " + sets + " FROM " + m.Groups[2].Value + " WHERE (" + m.Groups[3].Value + ")"
                + (m.Groups[5].Success ? " AND (" + m.Groups[5].Value + ")" : "");
        }

        // CStr(x): a GUID as Jet writes it, in braces; anything else as text.
        [SqliteFunction(Name = "CStr", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class CStr : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string s = Convert.ToString(args[0], CultureInfo.CurrentCulture);
                return GuidText.IsMatch(s) && s[0] != '{' ? "{" + s + "}" : s;
            }
        }
    }
}
