using ExamJet.Core.Enumerations;

namespace ExamJet.Core.Configuration
{
    /// <summary>
    /// Process-wide connection state that DatabaseSetup.LoadConnectionString fills and ExamJetDb reads.
    /// </summary>
    public static class StartupSettings
    {
        public static string ConnectionString { get; set; }
        public static string LocalDatabasePath { get; set; }
        public static DatabaseConnectionType DatabaseConnectionType { get; set; }
    }
}
