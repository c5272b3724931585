// Stand-in for the Jet database engine: the System.Data.OleDb classes that the program calls with the
// Microsoft.Jet.OLEDB.4.0 provider, and JRO's JetEngineClass that compacts the database. There is no Jet
// here, so the work is handed on to SQLite through Mono.Data.Sqlite: the connection string is read as
// Jet reads it, Jet's TOP n becomes SQLite's LIMIT n, and values come back as Jet gives them.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // A missing file is an error, as with Jet: no new empty database is made.
            Sqlite = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";FailIfMissing=True");
        }

        // The Data Source key, with |DataDirectory| and backslashes read as Jet reads them; the
        // provider and the password keys are accepted and left aside (SQLite keeps no password).
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    return part.Substring(eq + 1).Trim().Replace("|DataDirectory|", dir).Replace('\\', '/');
                }
            }
            throw new ArgumentException("Data Source is missing", "connectionString");
        }

        public void Open() { Sqlite.Open(); }

        public void Close() { Sqlite.Close(); }

        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // Jet's parameters are positional (?), so the name is not used.
        public void AddWithValue(string parameterName, object value) { Values.Add(value); }
    }

    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite()) return command.ExecuteNonQuery();
        }

        // null when there is no row, DBNull for a null value.
        public object ExecuteScalar()
        {
            using (SqliteCommand command = ToSqlite()) return command.ExecuteScalar();
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand command = new SqliteCommand(TopToLimit(CommandText), Connection.Sqlite);
            foreach (object value in Parameters.Values) command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        // Jet's "select top n ..." becomes "select ... LIMIT n" at the end of that same select, which
        // ends at the bracket that closes it or at the end of the text; nested selects each keep theirs.
        internal static string TopToLimit(string sql)
        {
            Regex top = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            for (Match m = top.Match(sql); m.Success; m = top.Match(sql))
            {
                int end = m.Index + m.Length, depth = 0;
                bool quoted = false;
                for (; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'') quoted = !quoted;
                    else if (!quoted && c == '(') depth++;
                    else if (!quoted && c == ')' && depth-- == 0) break;
                }
                sql = sql.Substring(0, m.Index) + "select " + sql.Substring(m.Index + m.Length, end - m.Index - m.Length)
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand select;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            select = new OleDbCommand { CommandText = selectCommandText, Connection = selectConnection };
        }

        // Fills a table of that name; integers come back as Int32, as Jet's Long Integer and
        // autonumber columns do, and Yes/No (BOOLEAN) columns as Boolean.
        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Add(srcTable);
            using (SqliteCommand command = select.ToSqlite())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    Type type = reader.GetFieldType(i);
                    table.Columns.Add(reader.GetName(i), type == typeof(long) ? typeof(int) : type);
                }
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    for (int i = 0; i < values.Length; i++)
                    {
                        values[i] = reader.IsDBNull(i) ? DBNull.Value : Convert.ChangeType(reader.GetValue(i), table.Columns[i].DataType);
                    }
                    table.Rows.Add(values);
                }
            }
            return table.Rows.Count;
        }
    }
}

namespace JRO
{
    public class JetEngineClass
    {
        // Writes a compacted copy of the source database to the destination's Data Source.
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (System.Data.OleDb.OleDbConnection source = new System.Data.OleDb.OleDbConnection(SourceConnection))
            {
                System.Data.OleDb.OleDbCommand vacuum = new System.Data.OleDb.OleDbCommand { Connection = source, CommandText = "VACUUM INTO ?" };
                vacuum.Parameters.AddWithValue("?", System.Data.OleDb.OleDbConnection.DataSource(Destconnection));
                source.Open();
                vacuum.ExecuteNonQuery();
            }
        }
    }
}
