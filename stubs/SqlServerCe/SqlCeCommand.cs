// Stand-in for SQL Server Compact 4.0: this command hands the work to a SQLite command
// (Microsoft.Data.Sqlite) on the connection's SQLite database file.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A SQL command on a <see cref="SqlCeConnection"/>, run by SQLite.</summary>
    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        /// <summary>
        /// Every execute call goes through Prepared, which throws unless Connection is set and
        /// open, reuses one SqliteCommand, and copies onto it the text, the timeout, the
        /// transaction (this command's, else the connection's current one) and the input
        /// parameters; TableDirect text becomes a SELECT of the whole quoted table.
        /// </summary>
        private readonly SqlCeParameterCollection _parameters = new SqlCeParameterCollection();
        private SqliteCommand _inner;
        private string _commandText = string.Empty;
        private CommandType _commandType = CommandType.Text;

        public SqlCeCommand()
        {
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
            DesignTimeVisible = true;
        }

        public SqlCeCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? string.Empty; }
        }

        public override int CommandTimeout { get; set; }

        /// <summary>Text, or TableDirect (the command text is then a table name).</summary>
        public override CommandType CommandType
        {
            get { return _commandType; }
            set
            {
                if (value == CommandType.StoredProcedure)
                    throw new ArgumentException("Stored procedures are not supported.");
                _commandType = value;
            }
        }

        public new SqlCeConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set
            {
                if (value != null && !(value is SqlCeConnection))
                    throw new ArgumentException("The connection must be a SqlCeConnection.");
                Connection = (SqlCeConnection)value;
            }
        }

        public new SqlCeTransaction Transaction { get; set; }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set
            {
                if (value != null && !(value is SqlCeTransaction))
                    throw new ArgumentException("The transaction must be a SqlCeTransaction.");
                Transaction = (SqlCeTransaction)value;
            }
        }

        public new SqlCeParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override void Cancel()
        {
            if (_inner != null)
                _inner.Cancel();
        }

        /// <summary>
        /// Nothing is prepared in this stub, unlike SQL Server Compact, whose Prepare makes a
        /// prepared version of the command on the data source.
        /// </summary>
        public override void Prepare()
        {
        }

        public override int ExecuteNonQuery()
        {
            return Prepared().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return Prepared().ExecuteScalar();
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return (SqlCeDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            return (SqlCeDataReader)ExecuteDbDataReader(behavior);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var closeConnection = (behavior & CommandBehavior.CloseConnection) != 0;
            // CloseConnection is taken off the SQLite reader; the SqlCeConnection is handed to
            // SqlCeDataReader instead.
            var reader = Prepared().ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
            return new SqlCeDataReader(reader, closeConnection ? Connection : null);
        }

        public object Clone()
        {
            var copy = new SqlCeCommand(_commandText, Connection, Transaction)
            {
                CommandType = _commandType,
                CommandTimeout = CommandTimeout,
                UpdatedRowSource = UpdatedRowSource,
                DesignTimeVisible = DesignTimeVisible
            };
            foreach (var parameter in _parameters.Items)
                copy._parameters.Add((SqlCeParameter)parameter.Clone());
            return copy;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _inner != null)
            {
                _inner.Dispose();
                _inner = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>The SQLite command, brought up to date with this command.</summary>
        private SqliteCommand Prepared()
        {
            if (Connection == null)
                throw new InvalidOperationException("The command has no connection.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The connection is not open.");

            if (_inner == null)
                _inner = new SqliteCommand();
            _inner.Connection = Connection.Inner;
            var transaction = Transaction ?? Connection.CurrentTransaction;
            _inner.Transaction = transaction == null ? null : transaction.Inner;
            _inner.CommandText = _commandType == CommandType.TableDirect
                ? "SELECT * FROM \"" + _commandText.Replace("\"", "\"\"") + "\""
                : _commandText;
            _inner.CommandTimeout = CommandTimeout;

            _inner.Parameters.Clear();
            foreach (var parameter in _parameters.Items)
            {
                if (parameter.Direction != ParameterDirection.Input)
                    throw new NotSupportedException("Only input parameters are supported.");
                var target = new SqliteParameter { ParameterName = parameter.ParameterName };
                if (parameter.DbTypeSet)
                    target.DbType = parameter.DbType;
                if (parameter.Size > 0)
                    target.Size = parameter.Size;
                // SQLite holds no NaN, which SQL Server Compact stores in a float column: it goes in as
                // the text "NaN", which SqlCeDataReader reads back as NaN.
                target.Value = parameter.Value is double && double.IsNaN((double)parameter.Value) ? "NaN" : parameter.Value ?? DBNull.Value;
                _inner.Parameters.Add(target);
            }
            return _inner;
        }
    }
}
