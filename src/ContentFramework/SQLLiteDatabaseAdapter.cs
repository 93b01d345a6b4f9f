using System.Data;
using System.Data.SQLite;
using System.IO;

namespace ContentFramework
{
    /// <summary>
    /// Reads tables from the SQLite database Content.db in the content folder.
    /// </summary>
    public class SQLLiteDatabaseAdapter
    {
        /// <summary>
        /// Read when the adapter is built, so ContentManager must come first; FailIfMissing makes
        /// opening throw instead of creating an empty Content.db.
        /// </summary>
        private readonly string _connectionString =
            $"Data Source={Path.Combine(ContentManager.ContentPath, "Content.db")};FailIfMissing=True";

        public DataTable GetDataTable(string tableName)
        {
            var table = new DataTable(tableName);

            using (var adapter = new SQLiteDataAdapter($"SELECT * FROM [{tableName}]", _connectionString))
                adapter.Fill(table);

            return table;
        }
    }
}
