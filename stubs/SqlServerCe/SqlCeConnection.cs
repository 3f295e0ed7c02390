// Stand-in for SQL Server Compact 4.0: this connection hands the work to SQLite
// (Microsoft.Data.Sqlite). The file named as "Data Source" is a SQLite database file.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to a local database file, over a SQLite connection.</summary>
    public sealed class SqlCeConnection : DbConnection, ICloneable
    {
        private string _connectionString = string.Empty;
        private SqliteConnection _inner;
        private SqlCeTransaction _transaction;

        static SqlCeConnection()
        {
            // The engine is the system's libsqlite3 ("sqlite3", which Mono maps to libsqlite3.so.0).
            SQLitePCL.Batteries_V2.Init();
        }

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (State != ConnectionState.Closed)
                    throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
                _connectionString = value ?? string.Empty;
                if (_inner != null)
                {
                    _inner.Dispose();
                    _inner = null;
                }
            }
        }

        /// <summary>The database file path as written in the connection string.</summary>
        public override string DataSource
        {
            get { return new SqlCeConnectionStringBuilder(_connectionString).DataSource; }
        }

        public override string Database
        {
            get { return DataSource; }
        }

        public override string ServerVersion
        {
            get { return Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _inner == null ? ConnectionState.Closed : _inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory
        {
            get { return SqlCeProviderFactory.Instance; }
        }

        internal SqliteConnection Inner
        {
            get
            {
                if (_inner == null)
                    _inner = new SqliteConnection(ToSqliteConnectionString(_connectionString));
                return _inner;
            }
        }

        internal SqlCeTransaction CurrentTransaction
        {
            get { return _transaction; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            var path = ResolveDataSource(DataSource);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The connection string has no Data Source.");
            // Like SQL Server Compact, opening a file that does not exist fails rather than creating it.
            if (!File.Exists(path))
                throw new SqliteException("The database file cannot be found: " + path, 14);
            Inner.Open();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_inner == null || _inner.State == ConnectionState.Closed)
                return;
            if (_transaction != null)
                _transaction.Dispose();
            _inner.Close();
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("A local database file connection cannot change its database.");
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return (SqlCeTransaction)BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection must be open to begin a transaction.");
            if (_transaction != null)
                throw new InvalidOperationException("The connection already has a pending transaction.");
            // SQLite knows two levels: serializable (the default) and read uncommitted.
            var level = isolationLevel == IsolationLevel.ReadUncommitted
                ? IsolationLevel.ReadUncommitted
                : IsolationLevel.Serializable;
            _transaction = new SqlCeTransaction(this, _inner.BeginTransaction(level));
            return _transaction;
        }

        internal void TransactionEnded(SqlCeTransaction transaction)
        {
            if (ReferenceEquals(_transaction, transaction))
                _transaction = null;
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public object Clone()
        {
            return new SqlCeConnection(_connectionString);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
                if (_inner != null)
                {
                    _inner.Dispose();
                    _inner = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>The file path with a leading |DataDirectory| put in full.</summary>
        internal static string ResolveDataSource(string dataSource)
        {
            if (string.IsNullOrEmpty(dataSource))
                return dataSource;
            const string token = "|DataDirectory|";
            if (dataSource.StartsWith(token, StringComparison.OrdinalIgnoreCase))
            {
                var directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(directory))
                    directory = AppDomain.CurrentDomain.BaseDirectory;
                var rest = dataSource.Substring(token.Length).TrimStart('/', '\\');
                return Path.Combine(directory, rest);
            }
            return dataSource;
        }

        /// <summary>Translates a SQL Server Compact connection string into a SQLite one: only the
        /// data source carries over; SQL Server Compact's other keys mean nothing to SQLite.</summary>
        internal static string ToSqliteConnectionString(string connectionString)
        {
            var source = new SqlCeConnectionStringBuilder(connectionString);
            var target = new SqliteConnectionStringBuilder
            {
                DataSource = ResolveDataSource(source.DataSource),
                Mode = SqliteOpenMode.ReadWriteCreate,
                // No pooling: a closed connection lets go of its file, so the file can be
                // deleted and made anew under the same name.
                Pooling = false,
                // SQL Server Compact enforces foreign keys; SQLite does so only when asked.
                ForeignKeys = true
            };
            return target.ConnectionString;
        }
    }
}
