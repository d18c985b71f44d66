using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace DALSQL
{
    /// <summary>
    /// The label library's database: an SQLite file beside the program, created on first use from
    /// LS2.sql, which ships beside it and holds the MachineManger table.
    /// </summary>
    public class DbClass
    {
        public static string DatabaseFile
        {
            get { return Path.Combine(Application.StartupPath, "LS2.db"); }
        }

        private SQLiteConnection Open()
        {
            bool isnew = !File.Exists(DatabaseFile);
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + DatabaseFile);
            conn.Open();
            if (isnew)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(Application.StartupPath, "LS2.sql")), conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        public DataSet ReadRows(DataSet ds, string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
                da.Fill(ds);
            return ds;
        }

        public DataTable ReadRows(DataTable tb, string sql)
        {
            using (SQLiteConnection conn = Open())
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(sql, conn))
                da.Fill(tb);
            return tb;
        }
    }
}
