// Stand-in for System.Data.SqlServerCe.SqlCeConnection and SqlCeTransaction (SQL Server Compact), over a
// SQLite file through Mono.Data.Sqlite. The .sdf named by "Data Source" is a SQLite database; Password and the
// size settings of the connection string are accepted and not used. Connections that one thread opens on the
// same file share one SQLite connection, so that a second helper inside another's transaction reads and
// writes through it (SQL CE locks rows; SQLite locks the file, and the second connection would wait on the
// first for good); transactions opened inside another become savepoints of it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Threading;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Opens SQL CE connections over a per-thread SQLite connection. On Open, a connection takes
    /// the file path from its connection string and a counted share of the SharedDb for that thread
    /// and file. That SharedDb creates and ends the transactions and keeps them in opening order,
    /// so ending one also ends every transaction opened after it. Close ends what the connection
    /// still owns before giving its share back.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString = "";
        private string dataSource = "";
        private SharedDb db;
        private ConnectionState state = ConnectionState.Closed;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                dataSource = DataSourceOf(connectionString);
            }
        }

        /// <summary>As in SQL CE, the path of the database file.</summary>
        public override string Database
        {
            get { return dataSource; }
        }

        public override string DataSource
        {
            get { return dataSource; }
        }

        public override string ServerVersion
        {
            // This is a fixed value here, whereas SQL CE reports the version of the engine it has
            // loaded.
            get { return "4.0"; }
        }

        public override ConnectionState State
        {
            get { return state; }
        }

        internal SharedDb Db
        {
            get
            {
                if (db == null) throw new InvalidOperationException("The connection is not open.");
                return db;
            }
        }

        /// <summary>The file path given by "Data Source" (or "DataSource"), with Windows separators turned.</summary>
        internal static string DataSourceOf(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = part.Substring(0, eq).Trim().Replace(" ", "").ToLowerInvariant();
                if (key == "datasource")
                {
                    string path = part.Substring(eq + 1).Trim().Trim('"', '\'');
                    if (Path.DirectorySeparatorChar == '/')
                    {
                        path = path.Replace('\\', '/');
                    }
                    return path;
                }
            }
            return "";
        }

        public override void Open()
        {
            if (state == ConnectionState.Open) return;
            if (string.IsNullOrEmpty(dataSource))
            {
                throw new SqlCeException("The connection string names no Data Source.");
            }
            if (!File.Exists(dataSource))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + dataSource + " ]");
            }
            db = SharedDb.Acquire(dataSource);
            state = ConnectionState.Open;
        }

        public override void Close()
        {
            if (db == null) return;
            // what this connection left open is rolled back, as when a SQL CE connection closes
            db.RollbackOwnedBy(this);
            db.Release();
            db = null;
            state = ConnectionState.Closed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// The level is only stored and reported back by the transaction. SQL CE runs the
        /// transaction at that isolation level, while here every transaction is a BEGIN IMMEDIATE
        /// or a savepoint whatever the level.
        /// </summary>
        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return Db.Begin(this, isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        private readonly IsolationLevel level;
        internal readonly string Savepoint;
        internal bool Done;

        internal SqlCeTransaction(SqlCeConnection connection, IsolationLevel level, string savepoint)
        {
            this.connection = connection;
            this.level = level;
            this.Savepoint = savepoint;
        }

        public new SqlCeConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return level; }
        }

        public override void Commit()
        {
            if (Done) throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            connection.Db.End(this, true);
        }

        public override void Rollback()
        {
            if (Done) throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            connection.Db.End(this, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !Done && connection.State == ConnectionState.Open)
            {
                Rollback();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>One SQLite connection per thread and file, counted by the SqlCeConnections open on it.</summary>
    internal sealed class SharedDb
    {
        private static readonly Dictionary<string, SharedDb> open = new Dictionary<string, SharedDb>();
        private readonly string key;
        private int refs;
        private int savepoints;
        private readonly List<SqlCeTransaction> transactions = new List<SqlCeTransaction>();
        internal readonly SqliteConnection Conn;
        internal bool SchemaViews;

        private SharedDb(string key, string path)
        {
            this.key = key;
            SqlCeFunctions.Register();
            Conn = new SqliteConnection("Data Source=" + path + ";Version=3;Default Timeout=30");
            Conn.Open();
        }

        internal static SharedDb Acquire(string path)
        {
            string key = Thread.CurrentThread.ManagedThreadId + "|" + Path.GetFullPath(path);
            lock (open)
            {
                SharedDb db;
                if (!open.TryGetValue(key, out db))
                {
                    db = new SharedDb(key, path);
                    open.Add(key, db);
                }
                db.refs++;
                return db;
            }
        }

        internal void Release()
        {
            lock (open)
            {
                if (--refs > 0) return;
                open.Remove(key);
            }
            Conn.Close();
            Conn.Dispose();
        }

        internal void Execute(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, Conn))
            {
                cmd.ExecuteNonQuery();
            }
        }

        internal SqlCeTransaction Begin(SqlCeConnection owner, IsolationLevel level)
        {
            lock (transactions)
            {
                SqlCeTransaction tx;
                try
                {
                    if (transactions.Count == 0)
                    {
                        // IMMEDIATE takes the write lock at once, so two writers wait for each other
                        // instead of failing when the reader turns writer
                        Execute("BEGIN IMMEDIATE");
                        tx = new SqlCeTransaction(owner, level, null);
                    }
                    else
                    {
                        string name = "sqlce_" + (++savepoints);
                        Execute("SAVEPOINT " + name);
                        tx = new SqlCeTransaction(owner, level, name);
                    }
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
                transactions.Add(tx);
                return tx;
            }
        }

        internal void End(SqlCeTransaction tx, bool commit)
        {
            lock (transactions)
            {
                int at = transactions.IndexOf(tx);
                tx.Done = true;
                if (at < 0) return; // ended with an outer one
                try
                {
                    if (tx.Savepoint == null)
                    {
                        Execute(commit ? "COMMIT" : "ROLLBACK");
                    }
                    else if (commit)
                    {
                        Execute("RELEASE " + tx.Savepoint);
                    }
                    else
                    {
                        Execute("ROLLBACK TO " + tx.Savepoint);
                        Execute("RELEASE " + tx.Savepoint);
                    }
                }
                catch (SqliteException e)
                {
                    throw new SqlCeException(e.Message, e);
                }
                finally
                {
                    for (int i = transactions.Count - 1; i >= at; i--)
                    {
                        transactions[i].Done = true;
                        transactions.RemoveAt(i);
                    }
                }
            }
        }

        internal void RollbackOwnedBy(SqlCeConnection owner)
        {
            SqlCeTransaction first = null;
            lock (transactions)
            {
                foreach (SqlCeTransaction tx in transactions)
                {
                    if (tx.Connection == owner) { first = tx; break; }
                }
            }
            if (first != null)
            {
                End(first, false);
            }
        }
    }
}
