// Stand-in for the Jet OLE DB provider, which Linux lacks and Mono's System.Data.OleDb does not
// implement. Compiled into the exe only where the OS is not Windows, so its types take precedence
// over System.Data's (CS0436). It holds only the members Veritabani calls and hands the work on to
// Mono.Data.Sqlite: data.mdb is an SQLite file here.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        VarChar = 200
    }

    public sealed class OleDbConnection
    {
        readonly string path;
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            // The Data Source is a Windows path: its backslashes become this OS's separator.
            path = Regex.Match(connectionString, "Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value
                .Replace('\\', Path.DirectorySeparatorChar);
            Sqlite = new SqliteConnection("Data Source=" + path);
        }

        public ConnectionState State
        {
            get { return Sqlite.State; }
        }

        public void Open()
        {
            // Jet refuses a missing file, where SQLite would create an empty one.
            if (!File.Exists(path)) throw new FileNotFoundException("Could not find file '" + path + "'.", path);
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite.Close();
        }
    }

    public sealed class OleDbParameter
    {
        public object Value { get; set; }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter this[int index]
        {
            get { return Items[index]; }
        }

        /// <summary>
        /// The name is not kept: parameters bind by position, in the order they are added.
        /// </summary>
        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter parameter = new OleDbParameter();
            Items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = Add(name, OleDbType.VarChar);
            parameter.Value = value;
            return parameter;
        }
    }

    public sealed class OleDbCommand
    {
        readonly SqliteCommand command;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            // Every named marker becomes a positional one, as OLE DB reads them.
            command = new SqliteCommand(Regex.Replace(commandText, @"@\w+", "?"), connection.Sqlite);
            Parameters = new OleDbParameterCollection();
        }

        public OleDbParameterCollection Parameters { get; private set; }

        internal SqliteCommand Bound()
        {
            command.Parameters.Clear();
            foreach (OleDbParameter parameter in Parameters.Items)
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            return command;
        }

        public int ExecuteNonQuery()
        {
            return Bound().ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Bound().ExecuteReader());
        }
    }

    public sealed class OleDbDataReader
    {
        readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int GetInt32(int ordinal)
        {
            return reader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }
    }

    public sealed class OleDbDataAdapter
    {
        readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable dataTable)
        {
            return new SqliteDataAdapter(command.Bound()).Fill(dataTable);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(command.Bound()).Fill(dataSet, srcTable);
        }
    }
}
