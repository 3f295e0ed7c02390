// Stand-in for SQL Server Compact 4.0's Entity Framework 6 provider that hands the work to SQLite:
// the SQL text comes from System.Data.SQLite.EF6's generator, and it runs on SqlCe commands,
// which run on Microsoft.Data.Sqlite. The database file is a SQLite database file.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;

namespace System.Data.Entity.SqlServerCompact
{
    /// <summary>EF6 provider services for the invariant name "System.Data.SqlServerCe.4.0".</summary>
    public sealed class SqlCeProviderServices : DbProviderServices
    {
        /// <summary>The provider invariant name these services are registered under.</summary>
        public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";

        private const string ManifestToken = "4.0";

        /// <summary>The one instance.</summary>
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        private static readonly Lazy<DbProviderServices> Sqlite = new Lazy<DbProviderServices>(() =>
            (DbProviderServices)((IServiceProvider)System.Data.SQLite.EF6.SQLiteProviderFactory.Instance)
                .GetService(typeof(DbProviderServices)));

        private SqlCeProviderServices()
        {
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return ManifestToken;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // The manifest comes from System.Data.SQLite.EF6's provider, not SQL Server Compact's.
            // So the store types and store functions that queries may use are SQLite's.
            return Sqlite.Value.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // The query text comes from the SQLite provider's generator, not the SQL Server
            // Compact dialect the real provider emits. Each use copies it into a new SqlCeCommand.
            var definition = Sqlite.Value.CreateCommandDefinition(providerManifest, commandTree);
            return new SqlCeCommandDefinition(definition.CreateCommand());
        }

        public override DbCommandDefinition CreateCommandDefinition(DbCommand prototype)
        {
            return new SqlCeCommandDefinition(prototype);
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            if (storeItemCollection == null)
                throw new ArgumentNullException("storeItemCollection");

            var script = new StringBuilder();
            foreach (var container in storeItemCollection.GetItems<EntityContainer>())
            {
                var associationSets = container.BaseEntitySets.OfType<AssociationSet>().ToList();
                foreach (var entitySet in container.BaseEntitySets.OfType<EntitySet>())
                    AppendCreateTable(script, entitySet, associationSets);
            }
            return script.ToString();
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var path = DataFile(connection);
            if (File.Exists(path))
                throw new InvalidOperationException("The database file already exists: " + path);

            // The real provider has SQL Server Compact's engine make the file. Here an empty file
            // is written, and the tables come from one SQLite script run in a single transaction.
            // If any step throws, the file is deleted again.
            var script = DbCreateDatabaseScript(ManifestToken, storeItemCollection);
            // An empty file is an empty SQLite database.
            File.WriteAllBytes(path, new byte[0]);
            try
            {
                using (var ceConnection = new SqlCeConnection(connection.ConnectionString))
                {
                    ceConnection.Open();
                    using (var transaction = ceConnection.BeginTransaction())
                    using (var command = new SqlCeCommand(script, ceConnection, transaction))
                    {
                        if (commandTimeout.HasValue)
                            command.CommandTimeout = commandTimeout.Value;
                        if (script.Length > 0)
                            command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                File.Delete(path);
                throw;
            }
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(DataFile(connection));
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var path = DataFile(connection);
            if (!File.Exists(path))
                throw new InvalidOperationException("The database file does not exist: " + path);
            File.Delete(path);
        }

        private static string DataFile(DbConnection connection)
        {
            if (connection == null)
                throw new ArgumentNullException("connection");
            var path = SqlCeConnection.ResolveDataSource(new SqlCeConnectionStringBuilder(connection.ConnectionString).DataSource);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The connection string has no Data Source.");
            return path;
        }

        private static void AppendCreateTable(StringBuilder script, EntitySet entitySet, List<AssociationSet> associationSets)
        {
            var type = entitySet.ElementType;
            var keys = type.KeyMembers.Select(k => k.Name).ToList();
            var identityKey = keys.Count == 1
                ? type.Properties.FirstOrDefault(p => p.Name == keys[0] && p.StoreGeneratedPattern == StoreGeneratedPattern.Identity)
                : null;

            var lines = new List<string>();
            foreach (var property in type.Properties)
            {
                // A lone identity key becomes a self-numbering SQLite rowid alias, in place of SQL
                // Server Compact's IDENTITY column. Any other key, single or composite, goes into
                // a separate PRIMARY KEY clause.
                if (identityKey != null && property == identityKey)
                {
                    lines.Add(Quote(property.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT");
                    continue;
                }
                // Only the bare store type name is written, so lengths and precisions from the
                // model are left out. SQLite accepts any type name here.
                var line = Quote(property.Name) + " " + property.TypeUsage.EdmType.Name;
                // SQL Server Compact compares strings case-insensitively by default.
                if (property.TypeUsage.EdmType.Name == "nvarchar")
                    line += " COLLATE NOCASE";
                if (!property.Nullable)
                    line += " NOT NULL";
                lines.Add(line);
            }
            if (identityKey == null && keys.Count > 0)
                lines.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(Quote)) + ")");

            // Foreign keys, as SQL Server Compact keeps them (SQLite accepts them only inside CREATE TABLE).
            foreach (var associationSet in associationSets)
            {
                foreach (var constraint in associationSet.ElementType.ReferentialConstraints)
                {
                    var dependent = associationSet.AssociationSetEnds[constraint.ToRole.Name].EntitySet;
                    if (dependent != entitySet)
                        continue;
                    var principal = associationSet.AssociationSetEnds[constraint.FromRole.Name].EntitySet;
                    var line = "FOREIGN KEY (" + string.Join(", ", constraint.ToProperties.Select(p => Quote(p.Name)))
                        + ") REFERENCES " + Quote(TableName(principal))
                        + " (" + string.Join(", ", constraint.FromProperties.Select(p => Quote(p.Name))) + ")";
                    var principalEnd = constraint.FromRole as AssociationEndMember;
                    if (principalEnd != null && principalEnd.DeleteBehavior == OperationAction.Cascade)
                        line += " ON DELETE CASCADE";
                    lines.Add(line);
                }
            }

            script.Append("CREATE TABLE ").Append(Quote(TableName(entitySet))).Append(" (\n    ")
                .Append(string.Join(",\n    ", lines)).Append("\n);\n");
        }

        private static string TableName(EntitySet entitySet)
        {
            MetadataProperty table;
            if (entitySet.MetadataProperties.TryGetValue("Table", false, out table) && table.Value is string
                && !string.IsNullOrEmpty((string)table.Value))
                return (string)table.Value;
            return entitySet.Name;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Builds a SqlCeCommand from a prototype command (of any provider) for each use.</summary>
        private sealed class SqlCeCommandDefinition : DbCommandDefinition
        {
            private readonly DbCommand _prototype;

            public SqlCeCommandDefinition(DbCommand prototype)
            {
                _prototype = prototype;
            }

            public override DbCommand CreateCommand()
            {
                // SQLite's generator asks for last_rows_affected(), which is SQLite's changes().
                var command = new SqlCeCommand(_prototype.CommandText.Replace("last_rows_affected()", "changes()"))
                {
                    CommandType = _prototype.CommandType
                };
                foreach (DbParameter source in _prototype.Parameters)
                {
                    command.Parameters.Add(new SqlCeParameter
                    {
                        ParameterName = source.ParameterName,
                        DbType = source.DbType,
                        Direction = source.Direction,
                        Size = source.Size,
                        Value = source.Value,
                        IsNullable = source.IsNullable
                    });
                }
                return command;
            }
        }
    }
}
