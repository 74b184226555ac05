// Stands in for Mono.Data.Sqlite (the ADO.NET SQLite provider Unity ships): hands on to Microsoft.Data.Sqlite.
// The connection string "URI=file:PATH" becomes "Data Source=PATH", opened afresh on each Open as Mono does
// (no pooling). Only the members SQLiteQueriesClass calls; the rest comes through IDbConnection/IDbCommand.
using System;

namespace Mono.Data.Sqlite
{
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection(string connectionString) : base(Translate(connectionString)) { }

        static string Translate(string connectionString)
        {
            const string uri = "URI=file:";
            // Other strings reach Microsoft.Data.Sqlite unchanged, so Mono-only keywords such as
            // Version fail there.
            if (!connectionString.StartsWith(uri, StringComparison.OrdinalIgnoreCase)) return connectionString;
            return new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder { DataSource = connectionString.Substring(uri.Length), Pooling = false }.ToString();
        }
    }

    public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
    {
        public SqliteCommand(string commandText, SqliteConnection connection) : base(commandText, connection) { }

        public new SqliteDataReader ExecuteReader() => new SqliteDataReader(base.ExecuteReader());
    }

    // Microsoft's reader cannot be derived from outside its package, so this one hands each call on to it.
    public class SqliteDataReader
    {
        readonly Microsoft.Data.Sqlite.SqliteDataReader reader;

        internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader reader) { this.reader = reader; }

        public bool Read() => reader.Read();
        public string GetString(int i) => reader.GetString(i);
        public int GetInt32(int i) => reader.GetInt32(i);
        public void Close() => reader.Close();
    }
}
