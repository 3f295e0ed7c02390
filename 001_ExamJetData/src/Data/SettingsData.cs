/*
 * Helpers behind database setup: they list authentication choices and visible SQL Server
 * instances, find the databases on a server that hold the application's tables, test connections
 * to SQL Server or a SQL Server Compact file, create the database, and build connection strings.
 * Each SQL Server connection string is built the same way with SqlConnectionStringBuilder. Windows
 * authentication sets integrated security, SQL Server authentication passes the user name and
 * password, and any other value leaves both unset. Connections live inside using blocks. Several
 * methods turn a failure into a null or false result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using ExamJet.Data.Tools;
using ExamJet.Domain.Helpers;
using ExamJet.Domain.Shared.Entities;
using ExamJet.Domain.Shared.Enumerations;
using ExamJet.DTO;

namespace ExamJet.Data.Data
{
    /// <summary>
    /// All members are static except GetApplicationInfo, which needs an instance.
    /// </summary>
    public class SettingsData
    {
        /// <returns>List of authentication types</returns>
        public static List<NameValue> GetAuthenticationTypes()
        {
            // Each Id is the enum member name and each Value is the text
            // DomainHelpers.GetStringValue gives for that member.
            string[] authenticationTypes = Enum.GetNames(typeof(AuthenticationType));
            // The list is created on the first name, so an enum with no names would return null
            // rather than an empty list.
            List<NameValue> authenticationTypesList = null;
            foreach (string authenticationType in authenticationTypes)
            {
                if (authenticationTypesList == null)
                    authenticationTypesList = new List<NameValue>();

                // Parses the name back to its enum value so the helper can read that member's
                // display string.
                string strAuthType = DomainHelpers.GetStringValue((AuthenticationType)Enum.Parse(typeof(AuthenticationType), authenticationType));
                authenticationTypesList.Add(new NameValue
                                                {
                                                    Id = authenticationType,
                                                    Value = strAuthType
                                                });
            }

            return authenticationTypesList;
        }

        /// <returns>List of sql servers visible in the network</returns>
        public static List<ServerDTO> GetSqlServers()
        {
            // The enumerator returns one row per instance it finds. An empty InstanceName cell, as
            // for a default instance, becomes an empty string, and IsClustered is true only for
            // the exact text Yes.
            return System.Data.Sql.SqlDataSourceEnumerator.Instance.GetDataSources()
                .Rows.Cast<DataRow>()
                .Select(row =>
                        new ServerDTO
                            {
                                ServerName = row["ServerName"].ToString(),
                                InstanceName = row["InstanceName"].ToString(),
                                IsClustered = row["IsClustered"].ToString() == "Yes",
                                Version = row["Version"].ToString()
                            })
                .ToList();
        }

        /// <returns>list of databases for specified server and authentication</returns>
        public static List<string> GetDatabases(string serverName, AuthenticationType authenticationType, string userName = null, string password = null)
        {
            // Any failure, from connecting to reading the list, returns null, so callers cannot
            // tell a bad login from an unreachable server.
            try
            {
                var sb = new SqlConnectionStringBuilder
                             {
                                 DataSource = serverName
                             };
                // No database is set, so the connection opens on the login's default database;
                // sys.databases is a server-wide view readable from there.
                switch (authenticationType)
                {
                    case AuthenticationType.WindowsAuthentication:
                        {
                            sb.IntegratedSecurity = true;
                        }
                        break;
                    case AuthenticationType.SqlServerAuthentication:
                        {
                            sb.IntegratedSecurity = false;
                            sb.UserID = userName;
                            sb.Password = password;
                        }
                        break;
                }

                using (var conn = new SqlConnection(sb.ToString()))
                {
                    var sda = new SqlDataAdapter("SELECT name FROM sys.databases", conn);
                    conn.Open();
                    var dt = new DataTable();
                    sda.Fill(dt);

                    // Drops the system and report server databases by comparing upper-cased names,
                    // so both TEMPDB and tempdb are skipped.
                    List<string> allDatabases = dt.Rows.Cast<DataRow>()
                        .Where(row => ((string)row[0]).ToUpper() != "master".ToUpper())
                        .Where(row => ((string)row[0]).ToUpper() != "model".ToUpper())
                        .Where(row => ((string)row[0]).ToUpper() != "msdb".ToUpper())
                        .Where(row => ((string)row[0]).ToUpper() != "ReportServer".ToUpper())
                        .Where(row => ((string)row[0]).ToUpper() != "ReportServerTempDB".ToUpper())
                        .Where(row => ((string)row[0]).ToUpper() != "TempDb".ToUpper())
                        .Select(row => row[0].ToString()).ToList();

                    // Keeps a database only when its table list holds both ApplicationInfo and
                    // TestQuestionBanks, matched with exact case. GetTables opens one more
                    // connection per database. A database it cannot read gives null and is skipped
                    // rather than failing the whole call.
                    var lstWithPaidTestData = new List<string>();
                    foreach (var databaseName in allDatabases)
                    {
                        var tables = GetTables(serverName, authenticationType, databaseName, userName, password);
                        if (tables != null)
                            if (tables.Contains("ApplicationInfo"))
                                if (tables.Contains("TestQuestionBanks"))
                                    lstWithPaidTestData.Add(databaseName);

                    }
                    return lstWithPaidTestData;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <returns>list of tables for specified database</returns>
        public static List<string> GetTables(string serverName, AuthenticationType authenticationType, string databaseName, string userName = null, string password = null)
        {
            try
            {
                // Connects straight into the named database, so INFORMATION_SCHEMA.TABLES lists
                // that database's tables and views.
                var sb = new SqlConnectionStringBuilder { DataSource = serverName, InitialCatalog = databaseName };
                switch (authenticationType)
                {
                    case AuthenticationType.WindowsAuthentication:
                        {
                            sb.IntegratedSecurity = true;
                        }
                        break;
                    case AuthenticationType.SqlServerAuthentication:
                        {
                            sb.IntegratedSecurity = false;
                            sb.UserID = userName;
                            sb.Password = password;
                        }
                        break;
                }
                using (var conn = new SqlConnection(sb.ToString()))
                {
                    var sda = new SqlDataAdapter("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES", conn);
                    conn.Open();
                    var dt = new DataTable();
                    sda.Fill(dt);
                    // Column 0 is TABLE_NAME. Names come without their schema, so the same name in
                    // two schemas appears twice.
                    return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
                }
            }
            catch
            {
                // Any failure, such as no access to that database, returns null.
                return null;
            }
        }

        /// <summary>
        /// Tests connection for specified parameters
        /// </summary>
        /// <returns>connection status</returns>
        public static bool TestConnection(string serverName, AuthenticationType authenticationType, string userName = null, string password = null, string databaseName = null)
        {
            try
            {
                var sb = new SqlConnectionStringBuilder
                             {
                                 DataSource = serverName
                             };
                switch (authenticationType)
                {
                    case AuthenticationType.WindowsAuthentication:
                        {
                            sb.IntegratedSecurity = true;
                        }
                        break;
                    case AuthenticationType.SqlServerAuthentication:
                        {
                            sb.IntegratedSecurity = false;
                            sb.UserID = userName;
                            sb.Password = password;
                        }
                        break;
                }
                // With a database name, success also requires reading ApplicationInfo there, so a
                // reachable database without that table counts as a failure. Without one, opening
                // the server connection is enough.
                if (databaseName != null)
                    sb.InitialCatalog = databaseName;

                using (var conn = new SqlConnection(sb.ToString()))
                {
                    if (databaseName != null)
                    {
                        var sda = new SqlDataAdapter("SELECT * FROM ApplicationInfo", conn);
                        conn.Open();
                        var dt = new DataTable();
                        sda.Fill(dt);
                    }
                    else
                        conn.Open();

                    return true;
                }
            }
            catch (Exception)
            {
                // Every exception, including bad credentials or a missing table, becomes false.
                return false;
            }
        }

        /// <summary>
        /// Tests sdf connection for specified parameters
        /// </summary>
        /// <returns>connection status</returns>
        public static bool TestConnectionCe(string databasePath)
        {
            try
            {
                var sb = new SqlCeConnectionStringBuilder { DataSource = databasePath };
                // A missing file returns false before any open is tried.
                if (!File.Exists(databasePath))
                    return false;

                using (var conn = new SqlCeConnection(sb.ConnectionString))
                {
                    // Reading ApplicationInfo shows that the file opens and holds the
                    // application's schema.
                    var sda = new SqlCeDataAdapter("SELECT * FROM ApplicationInfo", conn);
                    conn.Open();
                    var dt = new DataTable();
                    sda.Fill(dt);
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Create sdf database if it doesnt exist
        /// </summary>
        /// <returns>true if created</returns>
        public static bool CreateDatabase(string databaseName)
        {
            try
            {
                // Only stored in a static field: ExamJetDb itself connects with
                // StartupSettings.ConnectionString.
                ExamJetDb.DatabaseName = databaseName;
                // Registers the create-if-missing initializer for ExamJetDb before the explicit
                // Create call.
                Database.SetInitializer(new CreateDatabaseIfNotExists<ExamJetDb>());
                using (var db = new ExamJetDb())
                    db.Database.Create();
                return true;
            }
            catch (Exception ex)
            {
                // Rethrows as a plain Exception carrying only the message, so callers get neither
                // the original type nor its stack trace. The method never returns false.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Create local database if it doesnt exist
        /// </summary>
        /// <returns>true if created</returns>
        public static bool CreateLocalDatabase(string databasePath)
        {
            try
            {
                var sc = new SqlCeConnectionStringBuilder {DataSource = databasePath};
                ExamJetDb.DatabaseName = sc.ConnectionString;
                // Sets the process-wide default connection factory to SQL Server Compact 4.0, with
                // the file's folder as base directory. The setting stays in effect after this call
                // returns.
                Database.DefaultConnectionFactory = new SqlCeConnectionFactory("System.Data.SqlServerCe.4.0", Path.GetDirectoryName(databasePath), sc.ConnectionString);
                using (var db = new ExamJetDb())
                    db.Database.Create();
                return true;
            }
            catch (Exception)
            {
                // Unlike CreateDatabase, failures here are swallowed and reported as false.
                return false;
            }
        }

        /// <summary>
        /// Reads the first ApplicationInfo row. When the table is empty it returns a new
        /// ApplicationInfo that is never added to the context, instead of null.
        /// </summary>
        public ApplicationInfo GetApplicationInfo
        {
            get
            {
                using (var context = new ExamJetDb())
                {
                    var ai = context.ApplicationInfo.FirstOrDefault();
                    if (ai == null)
                        ai = new ApplicationInfo();

                    return ai;
                }
            }
        }

        /// <returns>connection string (at the time of application initialization where setting is not accessible yet, the null param parameter will be passed!)</returns>
        public static string GetConnectionString(string databaseName = null)
        {
            // Reads server, authentication and credentials from the saved database settings. A
            // passed databaseName replaces only the saved database name; for example,
            // GetConnectionString("Other") points at Other on the saved server.
            var databaseSetting = DatabaseSetup.GetDatabaseSettings();
            var sb = new SqlConnectionStringBuilder
                         {
                             DataSource = databaseSetting.ServerName,
                             InitialCatalog = (databaseName ?? databaseSetting.DatabaseName)
                         };
            switch (databaseSetting.AuthenticationType)
            {
                case AuthenticationType.WindowsAuthentication:
                    {
                        sb.IntegratedSecurity = true;
                    }
                    break;
                case AuthenticationType.SqlServerAuthentication:
                    {
                        sb.IntegratedSecurity = false;
                        sb.UserID = databaseSetting.UserName;
                        sb.Password = databaseSetting.Password;
                    }
                    break;
            }
            return sb.ConnectionString;
        }

        /// <returns>connection string</returns>
        public static string GetConnectionString(string serverName, AuthenticationType authenticationType, string userName = null, string password = null, string databaseName = null)
        {
            // Builds from the given values instead of saved settings. InitialCatalog is set only
            // when databaseName is given, so null leaves the login's default database.
            var sb = new SqlConnectionStringBuilder
                         {
                             DataSource = serverName
                         };
            switch (authenticationType)
            {
                case AuthenticationType.WindowsAuthentication:
                    {
                        sb.IntegratedSecurity = true;
                    }
                    break;
                case AuthenticationType.SqlServerAuthentication:
                    {
                        sb.IntegratedSecurity = false;
                        sb.UserID = userName;
                        sb.Password = password;
                    }
                    break;
            }
            if (databaseName != null)
                sb.InitialCatalog = databaseName;

            return sb.ConnectionString;
        }

        /// <summary>
        /// Pairs an enum member name (Id) with its display text (Value) for GetAuthenticationTypes.
        /// </summary>
        public class NameValue
        {
            public string Id { get; set; }
            public string Value { get; set; }
        }
    }
}
