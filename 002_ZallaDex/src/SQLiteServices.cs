using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace ZallaDex
{
    /// <summary>
    /// The program's database: ZallaDex.db beside the program, created at first start from
    /// ZallaDex.sql, which ships beside it. Each instance keeps one connection; every call opens
    /// it when it is closed.
    /// </summary>
    public class SQLiteServices
    {
        public static string DatabaseFile
        {
            get { return Path.Combine(Application.StartupPath, "ZallaDex.db"); }
        }

        private readonly SQLiteConnection connection;
        private SQLiteCommand command;
        private SQLiteDataReader reader;

        public SQLiteServices()
        {
            bool isnew = !File.Exists(DatabaseFile);
            connection = new SQLiteConnection("Data Source=" + DatabaseFile + ";Default Timeout=10");
            if (isnew)
            {
                ConnectionOpen();
                new SQLiteCommand(File.ReadAllText(Path.Combine(Application.StartupPath, "ZallaDex.sql")), connection).ExecuteNonQuery();
                ConnectionClose();
            }
        }

        public void ConnectionOpen()
        {
            if (connection.State != System.Data.ConnectionState.Open) connection.Open();
        }

        public void ConnectionClose()
        {
            ReaderClose();
            connection.Close();
        }

        public void ReaderClose()
        {
            if (reader != null && !reader.IsClosed) reader.Close();
        }

        /// <summary>
        /// Prepares a command; parameters are added with addParameter and it runs with execute.
        /// </summary>
        public void execQuery(string sql)
        {
            ConnectionOpen();
            command = new SQLiteCommand(sql, connection);
        }

        public void addParameter(string name, object value)
        {
            command.Parameters.AddWithValue(name, value);
        }

        public void execute()
        {
            ConnectionOpen();
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the command prepared by execQuery and addParameter as a query.
        /// </summary>
        public SQLiteDataReader returnQuery()
        {
            ConnectionOpen();
            reader = command.ExecuteReader();
            return reader;
        }

        public SQLiteDataReader returnQuery(string sql)
        {
            ConnectionOpen();
            reader = new SQLiteCommand(sql, connection).ExecuteReader();
            return reader;
        }

        /// <summary>
        /// The column of the first row, or "" when there is no row.
        /// </summary>
        public string returnValue(string sql, string column)
        {
            List<string> values = GetValues(sql, column, 1);
            return values.Count == 0 ? "" : values[0];
        }

        public List<string> GetValues(string sql, string column)
        {
            return GetValues(sql, column, int.MaxValue);
        }

        private List<string> GetValues(string sql, string column, int most)
        {
            ConnectionOpen();
            List<string> values = new List<string>();
            using (SQLiteDataReader r = new SQLiteCommand(sql, connection).ExecuteReader())
            {
                while (values.Count < most && r.Read()) values.Add(r[column].ToString());
            }
            return values;
        }

        public int GetCount(string sql)
        {
            ConnectionOpen();
            return Convert.ToInt32(new SQLiteCommand(sql, connection).ExecuteScalar());
        }

        /// <summary>
        /// Whether the query gives any row.
        /// </summary>
        public bool IsTrue(string sql)
        {
            ConnectionOpen();
            using (SQLiteDataReader r = new SQLiteCommand(sql, connection).ExecuteReader())
                return r.Read();
        }
    }
}
