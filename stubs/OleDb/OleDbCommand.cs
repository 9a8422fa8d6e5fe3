// Stand-in for System.Data.OleDb commands and parameters: positional "?" parameters whatever their
// names, run by the provider of the command's connection (JetSql.cs, FileTables.cs).
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Boolean, Char, Date, Double, Guid, Integer, LongVarWChar, Single, TinyInt, VarBinary, VarChar, VarWChar
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
            OleDbType = type;
        }

        public OleDbParameter(string name, OleDbType type, int size) : this(name, type)
        {
            Size = size;
        }

        public OleDbParameter(string name, OleDbType type, int size, string sourceColumn) : this(name, type, size)
        {
            SourceColumn = sourceColumn;
        }

        /// <summary>
        /// isNullable, precision and scale are dropped here, whereas OleDbParameter keeps them in
        /// IsNullable, Precision and Scale.
        /// </summary>
        public OleDbParameter(string name, OleDbType type, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value) : this(name, type, size, sourceColumn)
        {
            Direction = direction;
            SourceVersion = sourceVersion;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public OleDbType OleDbType { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public sealed class OleDbCommand
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; } = "";
        public CommandType CommandType { get; set; } = CommandType.Text;
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            Check();
            return Connection.Kind == OleDbConnection.Kinds.Jet ? JetSql.Execute(this) : FileTables.Update(this);
        }

        public OleDbDataReader ExecuteReader()
        {
            Check();
            // The whole result is loaded into a DataTable before the first Read, where an
            // OleDbDataReader reads rows from the provider as it goes.
            return new OleDbDataReader(Query());
        }

        /// <summary>The whole result, typed as the provider types it.</summary>
        internal DataTable Query()
        {
            return Connection.Kind == OleDbConnection.Kinds.Jet ? JetSql.Query(this) : FileTables.Query(this);
        }

        private void Check()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command requires an open and available Connection.");
        }
    }

    public sealed class OleDbDataReader
    {
        private readonly DataTable table;
        private int row = -1;

        internal OleDbDataReader(DataTable table)
        {
            this.table = table;
        }

        public object this[string name] { get { return table.Rows[row][name]; } }

        public bool Read()
        {
            return ++row < table.Rows.Count;
        }

        /// <summary>
        /// Close does nothing in this stub; after OleDbDataReader.Close, a call to Read throws
        /// InvalidOperationException.
        /// </summary>
        public void Close()
        {
        }
    }
}
