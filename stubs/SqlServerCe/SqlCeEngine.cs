// Stand-in for System.Data.SqlServerCe.SqlCeEngine, RepairOption and SqlCeException (SQL Server Compact):
// creating, compacting and repairing the database file, here a SQLite file (VACUUM, REINDEX).
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public enum RepairOption
    {
        /// <summary>
        /// Only this member is declared here, while the SQL Server Compact enum also has others,
        /// such as DeleteCorruptedRows.
        /// </summary>
        RecoverCorruptedRows = 1
    }

    public sealed class SqlCeException : DbException
    {
        public SqlCeException(string message)
            : base(message)
        {
        }

        public SqlCeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine()
        {
        }

        public SqlCeEngine(string connectionString)
        {
            this.LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates the empty database file; fails when it exists, as SQL CE does.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.DataSourceOf(LocalConnectionString);
            if (File.Exists(path))
            {
                throw new SqlCeException("The database file already exists. [ File name = " + path + " ]");
            }
            SqlCeFunctions.Register();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand("PRAGMA user_version = 0; VACUUM", conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Compacts the database in place, or into the file the given connection string names.</summary>
        public void Compact(string connectionString)
        {
            string dest = SqlCeConnection.DataSourceOf(connectionString);
            string source = SqlCeConnection.DataSourceOf(LocalConnectionString);
            if (string.IsNullOrEmpty(dest) || string.Equals(Path.GetFullPath(dest), Path.GetFullPath(source), StringComparison.Ordinal))
            {
                Run(source, "VACUUM");
            }
            else
            {
                Run(source, "VACUUM INTO '" + dest.Replace("'", "''") + "'");
            }
        }

        /// <summary>Rebuilds the indexes and the file; fails when SQLite cannot read the file.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            string source = SqlCeConnection.DataSourceOf(connectionString ?? LocalConnectionString);
            // The options argument is ignored, so every call only reindexes and vacuums, whereas
            // SQL Server Compact uses it to choose whether corrupted rows are deleted or
            // recovered.
            Run(source, "REINDEX; VACUUM");
        }

        private static void Run(string path, string sql)
        {
            if (!File.Exists(path))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            }
            try
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30"))
                {
                    conn.Open();
                    using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public void Dispose()
        {
        }
    }
}
