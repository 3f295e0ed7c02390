/*
 * Stores the database version number and the version and time of its last upgrade.
 */
using System;

namespace ExamJet.Domain.Shared.Entities
{
    public class ApplicationInfo
    {
        public int Id { get; set; }

        public int DatabaseVersion { get; set; }
        public int LastUpgradedDatabaseVersion { get; set; }
        public DateTime LastUpgradedDateTime { get; set; }
    }
}
