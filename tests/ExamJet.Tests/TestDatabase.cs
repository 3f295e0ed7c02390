/*
 * Gives each test its own database file in the temp directory under a random name, so tests never
 * share data.
 */
using System;
using System.IO;
using ExamJet.Core.Enumerations;
using ExamJet.Data.Data;
using ExamJet.Data.Tools;

namespace ExamJet.Tests
{
    /// <summary>
    /// A fresh local database file made the way the program makes it: LoadConnectionString, then
    /// CreateLocalDatabase; optionally seeded by DatabaseSetup.
    /// </summary>
    public static class TestDatabase
    {
        public static string NewPath()
        {
            // The N format writes the GUID as 32 hex digits without hyphens.
            return Path.Combine(Path.GetTempPath(), "examjet-" + Guid.NewGuid().ToString("N") + ".sdf");
        }

        public static string Create(bool seed = false)
        {
            var path = NewPath();
            new DatabaseSetup().LoadConnectionString(new DatabaseSetup.DatabaseSettings
            {
                ConnectionType = DatabaseConnectionType.LocalDb,
                LocalDatabasePath = path
            });
            // CreateLocalDatabase reports failure by returning false; throwing here stops the test
            // during setup.
            if (!SettingsData.CreateLocalDatabase(path))
                throw new InvalidOperationException("CreateLocalDatabase failed for " + path);

            // Seeding runs grading scales, countries, roles and then sample data. The admin user
            // and Administrators role that the user tests depend on come from these calls.
            if (seed)
            {
                DatabaseSetup.InsertDefaultGradingScales();
                DatabaseSetup.InsertDefaultCountries();
                DatabaseSetup.InsertDefaultRoles();
                DatabaseSetup.InsertSampleData();
            }
            // The path is returned so callers can reuse the same file.
            return path;
        }
    }
}
