// Stand-in for SQL Server Compact 4.0: this data adapter fills tables from SQLite queries.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>Fills a DataTable or DataSet from a <see cref="SqlCeCommand"/>'s rows.</summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter()
        {
        }

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
            : this(new SqlCeCommand(selectCommandText, selectConnection))
        {
        }

        public new SqlCeCommand SelectCommand
        {
            get { return (SqlCeCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
