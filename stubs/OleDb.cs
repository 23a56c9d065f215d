// Stand-in for the System.Data.OleDb classes that FormImportProgress uses (Mono's OleDb throws "not
// implemented"). It hands on to SQLite through Mono.Data.Sqlite: the connection string's Data Source
// is a SQLite file holding the old Jet tables. Declare columns as INT, BIT, DATETIME and TEXT so
// values come back as Int32, Boolean, DateTime and String, as Jet gave them. Positional ? parameters
// are bound in the order they were added, as OleDb binds them.
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            const string key = "Data Source=";
            string file = connectionString.Substring(connectionString.IndexOf(key, StringComparison.OrdinalIgnoreCase) + key.Length);
            sqlite = new SqliteConnection("Data Source=" + file.Replace('\\', Path.DirectorySeparatorChar) + ";FailIfMissing=True");
        }

        public ConnectionState State
        {
            get { return sqlite.State; }
        }

        /// <summary>Throws for a missing file or one that is not a database, as Jet did.</summary>
        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();

        /// <summary>The name is ignored: OleDb binds ? placeholders by position.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand c = new SqliteCommand(commandText, connection.sqlite);
            foreach (object v in parameters.values)
                c.Parameters.Add(new SqliteParameter { Value = v });
            return c;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool IsClosed
        {
            get { return reader.IsClosed; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }

        public int GetInt32(int i)
        {
            return reader.GetInt32(i);
        }

        public string GetString(int i)
        {
            return reader.GetString(i);
        }

        public bool GetBoolean(int i)
        {
            return reader.GetBoolean(i);
        }

        public DateTime GetDateTime(int i)
        {
            return reader.GetDateTime(i);
        }
    }

    public class OleDbDataAdapter
    {
        private readonly OleDbCommand selectCommand;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(selectCommand.ToSqlite()))
                return adapter.Fill(dataSet);
        }
    }
}
