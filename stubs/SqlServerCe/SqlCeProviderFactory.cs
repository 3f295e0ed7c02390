// Stand-in for SQL Server Compact 4.0: the provider factory of the SQLite-backed SqlCe classes.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>Makes the SqlCe connection, command, parameter and connection string builder.</summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        /// <summary>The one instance (found by name as DbProviderFactories expects).</summary>
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        private SqlCeProviderFactory()
        {
        }

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new SqlCeCommand();
        }

        public override DbParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return new SqlCeConnectionStringBuilder();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new SqlCeDataAdapter();
        }
    }
}
