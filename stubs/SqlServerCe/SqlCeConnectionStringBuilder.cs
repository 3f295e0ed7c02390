// Stand-in for SQL Server Compact 4.0: this connection string builder hands the work to SQLite.
// "Data Source" names the database file, which is a SQLite database file.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>Connection string builder with the "Data Source" key (the database file).</summary>
    public sealed class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        private const string DataSourceKey = "Data Source";

        public SqlCeConnectionStringBuilder()
        {
        }

        public SqlCeConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The database file path.</summary>
        public string DataSource
        {
            get
            {
                object value;
                return TryGetValue(DataSourceKey, out value) && value != null ? value.ToString() : string.Empty;
            }
            set { this[DataSourceKey] = value; }
        }
    }
}
