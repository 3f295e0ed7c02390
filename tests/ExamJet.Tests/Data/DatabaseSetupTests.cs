/*
 * Exercises saving, reading, clearing and loading the database settings, and building SQL Server
 * connection strings from them. Settings go through DatabaseSetup into DbSettings, where the
 * stored text differs from the plain values, and come back plain from GetDatabaseSettings.
 * LoadConnectionString writes the result into StartupSettings.ConnectionString. Other tests build
 * strings from parameters, create and seed a local database file through TestDatabase, and check
 * the failure results when no SQL Server answers. Saved settings and StartupSettings are shared
 * static state, so the first test clears settings in a finally block and Load resets the string
 * before every load.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Linq;
using ExamJet.Core.Configuration;
using ExamJet.Core.Enumerations;
using ExamJet.Core.Tools;
using ExamJet.Data;
using ExamJet.Data.Data;
using ExamJet.Data.Properties;
using ExamJet.Data.Tools;
using ExamJet.Domain.Shared.Enumerations;
using Xunit;

namespace ExamJet.Tests.Data
{
    public class DatabaseSetupTests
    {
        /// <summary>
        /// Builds external-database settings for database ExamDb with password pw; auth, user and
        /// server can be varied so a test can blank out exactly one required value.
        /// </summary>
        private static DatabaseSetup.DatabaseSettings External(AuthenticationType auth, string user = "sa", string server = @"srv\SQL")
        {
            return new DatabaseSetup.DatabaseSettings
            {
                ConnectionType = DatabaseConnectionType.ExternalDb, ServerName = server, DatabaseName = "ExamDb",
                AuthenticationType = auth, UserName = user, Password = "pw"
            };
        }

        /// <summary>
        /// Setting a marker value first means an empty result can only come from
        /// LoadConnectionString overwriting it, not from a string left by an earlier test.
        /// </summary>
        private static string Load(DatabaseSetup.DatabaseSettings settings)
        {
            StartupSettings.ConnectionString = "stale";
            new DatabaseSetup().LoadConnectionString(settings);
            return StartupSettings.ConnectionString;
        }

        [Fact]
        public void SavedSettingsAreStoredEncryptedReadBackEqualAndCleared()
        {
            try
            {
                // After a local save the stored path must differ from the plain one, while
                // GetDatabaseSettings still returns the plain path and the parameterless
                // LoadConnectionString reads the saved settings back into the connection string.
                DatabaseSetup.SaveDatabaseSettings(new DatabaseSetup.DatabaseSettings { ConnectionType = DatabaseConnectionType.LocalDb, LocalDatabasePath = "/tmp/exam.sdf" });
                Assert.NotEqual("/tmp/exam.sdf", DbSettings.Default.LocalDatabasePath);
                Assert.Equal("/tmp/exam.sdf", DatabaseSetup.GetDatabaseSettings().LocalDatabasePath);
                new DatabaseSetup().LoadConnectionString();
                Assert.Contains("/tmp/exam.sdf", StartupSettings.ConnectionString);

                // An external save blanks the local path and stores the authentication type as its
                // int, 1 for SqlServerAuthentication.
                DatabaseSetup.SaveDatabaseSettings(External(AuthenticationType.SqlServerAuthentication));
                var stored = new DbSettings();
                Assert.Equal("", stored.LocalDatabasePath);
                Assert.Equal(1, stored.AuthenticationType);
                // An empty intersection means no stored text equals any plain value or the empty
                // string, so each of the four fields is stored non-empty and not in plain form.
                Assert.Empty(new[] { @"srv\SQL", "ExamDb", "sa", "pw", "" }.Intersect(new[] { stored.ServerName, stored.DatabaseName, stored.UserName, stored.Password }));
                var read = DatabaseSetup.GetDatabaseSettings();
                Assert.Equal(DatabaseConnectionType.ExternalDb, read.ConnectionType);
                Assert.Equal(AuthenticationType.SqlServerAuthentication, read.AuthenticationType);
                Assert.Equal(new[] { @"srv\SQL", "ExamDb", "sa", "pw" }, new[] { read.ServerName, read.DatabaseName, read.UserName, read.Password });

                // With no argument the string is built from the saved settings; with a name, that
                // name replaces the saved database as the initial catalog.
                var cs = new SqlConnectionStringBuilder(SettingsData.GetConnectionString());
                Assert.Equal(new[] { @"srv\SQL", "ExamDb", "sa", "pw" }, new[] { cs.DataSource, cs.InitialCatalog, cs.UserID, cs.Password });
                Assert.False(cs.IntegratedSecurity);
                Assert.Equal("Other", new SqlConnectionStringBuilder(SettingsData.GetConnectionString("Other")).InitialCatalog);
            }
            finally
            {
                // Clearing in finally keeps the saved settings from reaching later tests even when
                // an assertion above fails.
                DatabaseSetup.ClearDatabaseSettings();
            }
            Assert.Equal("", new DbSettings().ServerName);
            // Once cleared, reading falls back to LocalDb with an empty path.
            var cleared = DatabaseSetup.GetDatabaseSettings();
            Assert.Equal(DatabaseConnectionType.LocalDb, cleared.ConnectionType);
            Assert.Equal("", cleared.LocalDatabasePath);
        }

        [Fact]
        public void LoadConnectionStringBuildsLocalAndExternalStrings()
        {
            var path = TestDatabase.NewPath();
            Assert.Contains(path, Load(new DatabaseSetup.DatabaseSettings { ConnectionType = DatabaseConnectionType.LocalDb, LocalDatabasePath = path }));
            Assert.Equal(DatabaseConnectionType.LocalDb, StartupSettings.DatabaseConnectionType);

            // Windows authentication with a null user still gives a string: integrated security is
            // on and UserID is empty, so the user is not required in this mode.
            var windows = new SqlConnectionStringBuilder(Load(External(AuthenticationType.WindowsAuthentication, null)));
            Assert.Equal(DatabaseConnectionType.ExternalDb, StartupSettings.DatabaseConnectionType);
            Assert.Equal(new[] { @"srv\SQL", "ExamDb", "" }, new[] { windows.DataSource, windows.InitialCatalog, windows.UserID });
            Assert.True(windows.IntegratedSecurity);

            // SQL authentication puts the user and password in the string and turns integrated
            // security off.
            var sql = new SqlConnectionStringBuilder(Load(External(AuthenticationType.SqlServerAuthentication)));
            Assert.Equal(new[] { "sa", "pw" }, new[] { sql.UserID, sql.Password });
            Assert.False(sql.IntegratedSecurity);
        }

        [Fact]
        public void LoadConnectionStringIsEmptyOnAMissingValue()
        {
            // A blank local path, a blank server, or an empty user under SQL authentication each
            // make LoadConnectionString write an empty string over the marker.
            Assert.Equal("", Load(new DatabaseSetup.DatabaseSettings { ConnectionType = DatabaseConnectionType.LocalDb, LocalDatabasePath = " " }));
            Assert.Equal("", Load(External(AuthenticationType.WindowsAuthentication, server: " ")));
            Assert.Equal("", Load(External(AuthenticationType.SqlServerAuthentication, user: "")));
        }

        [Fact]
        public void ConnectionStringFromParametersAndAuthenticationLabels()
        {
            var sql = new SqlConnectionStringBuilder(SettingsData.GetConnectionString("srv", AuthenticationType.SqlServerAuthentication, "sa", "pw", "ExamDb"));
            Assert.Equal(new[] { "srv", "ExamDb", "sa", "pw" }, new[] { sql.DataSource, sql.InitialCatalog, sql.UserID, sql.Password });
            // Without a database name the initial catalog stays empty.
            var windows = new SqlConnectionStringBuilder(SettingsData.GetConnectionString("srv", AuthenticationType.WindowsAuthentication));
            Assert.True(windows.IntegratedSecurity);
            Assert.Equal("", windows.InitialCatalog);

            // Each entry is joined as Id and Value, so one comparison checks the enum name, its
            // label and the order.
            Assert.Equal(new[] { "WindowsAuthentication:Windows Integrated Authentication", "SqlServerAuthentication:SQL Server Authentication" },
                SettingsData.GetAuthenticationTypes().Select(t => t.Id + ":" + t.Value));
        }

        [Fact]
        public void CreateLocalDatabaseMakesTheTablesAndTestConnectionCeFindsThem()
        {
            // The table names are read back from the new file, and each listed table must be among
            // them.
            var path = TestDatabase.Create();
            var dt = new DataTable();
            using (var conn = new SqlCeConnection(new SqlCeConnectionStringBuilder { DataSource = path }.ConnectionString))
                new SqlCeDataAdapter("SELECT name FROM sqlite_master WHERE type = 'table'", conn).Fill(dt);
            var tables = dt.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
            foreach (var table in new[] { "ApplicationInfo", "QuestionBanks", "Answers", "Students", "TestQuestionBanks", "GradingScaleValues", "TestResults", "Testers", "Users", "RolePermissions" })
                Assert.Contains(table, tables);

            // The check is true for the created file and false for a new path from NewPath.
            Assert.True(SettingsData.TestConnectionCe(path));
            Assert.False(SettingsData.TestConnectionCe(TestDatabase.NewPath()));
            Assert.Equal(0, new SettingsData().GetApplicationInfo.Id);
            // CreateLocalDatabase returns false for a path that already holds the database made
            // above.
            Assert.False(SettingsData.CreateLocalDatabase(path));
        }

        [Fact]
        public void SqlServerCallsFailWhenNoServerAnswers()
        {
            // No server answers at this address, so each call reports failure instead of throwing:
            // false from the test, null for both lists.
            const string server = "127.0.0.1,1";
            Assert.False(SettingsData.TestConnection(server, AuthenticationType.WindowsAuthentication));
            Assert.Null(SettingsData.GetDatabases(server, AuthenticationType.WindowsAuthentication));
            Assert.Null(SettingsData.GetTables(server, AuthenticationType.SqlServerAuthentication, "ExamDb", "sa", "pw"));
        }

        [Fact]
        public void SeedFillsANewDatabase()
        {
            TestDatabase.Create(seed: true);

            var scale = TestData.GetDefaultGradingScale();
            Assert.Equal("Letter Grades", scale.Name);
            var levels = TestData.GetGradingScaleById(scale.Id).GradingScaleValues.OrderBy(v => v.OrderNo).ToList();
            // Each level is joined as name, minimum and passing flag, for example A90True, so one
            // comparison checks all three fields in OrderNo order.
            Assert.Equal(new[] { "A90True", "B75True", "C50True", "F0False" }, levels.Select(v => v.Name + v.MinValue + v.PassingScore));

            using (var db = new ExamJetDb())
                Assert.Equal(5, db.Countries.Count());

            // The seeded admin logs in with the SHA-512 hash of the password, is built in, and has
            // only the Administrators role.
            var admin = UserData.Authenticate("admin", Cryptography.ComputeSha512Hash("admin"));
            Assert.True(admin.BuiltIn);
            Assert.Equal("Administrators", admin.Roles.Single().Name);

            var bank = QuizData.GetQuestionBanks().Single();
            var questions = QuizData.GetQuestionsByQuestionBank(bank.Id);
            // Answer counts of the seeded questions, in the order GetQuestionsByQuestionBank
            // returns them.
            Assert.Equal(new[] { 4, 2, 3 }, questions.Select(q => q.Answers.Count));
            Assert.Equal(new[] { "Jupiter" }, QuizData.GetAnswers(questions[0].Id).Where(a => a.IsCorrect).Select(a => a.AnswerTextSimple));
            Assert.Equal("General Knowledge", questions[0].Category.Text);

            var group = StudentData.GetStudentGroups().Single();
            Assert.Equal("Sample Group", group.Name);
            Assert.Equal(3, StudentData.GetStudentsByGroup(group.Id).Count);

            var test = TestData.GetTest(TestData.GetTests().Single().Id);
            Assert.Equal("Sample Test", test.Name);
            Assert.Equal(bank.Id, test.QuestionBanks.Single().QuestionBank_Id);
            Assert.Equal(scale.Id, test.GradingScale_Id);
        }
    }
}
