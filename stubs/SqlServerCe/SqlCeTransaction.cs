// Stand-in for SQL Server Compact 4.0: this transaction hands the work to a SQLite transaction.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A transaction on a <see cref="SqlCeConnection"/>, over a SQLite transaction.</summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;
        private SqliteTransaction _inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            _inner = inner;
        }

        internal SqliteTransaction Inner
        {
            get { return _inner; }
        }

        protected override DbConnection DbConnection
        {
            get { return _inner == null ? null : _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return _inner == null ? IsolationLevel.Unspecified : _inner.IsolationLevel; }
        }

        public override void Commit()
        {
            if (_inner == null)
                throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            _inner.Commit();
            Finish();
        }

        public override void Rollback()
        {
            if (_inner == null)
                throw new InvalidOperationException("The transaction has already been committed or rolled back.");
            _inner.Rollback();
            Finish();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null)
            {
                _inner.Dispose();
                Finish();
            }
            base.Dispose(disposing);
        }

        private void Finish()
        {
            _inner = null;
            _connection.TransactionEnded(this);
        }
    }
}
