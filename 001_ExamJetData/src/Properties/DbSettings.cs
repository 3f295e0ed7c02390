/*
 * Holds per-user connection settings through the .NET application settings system. One shared
 * instance is reached through Default, and each property reads and writes the base indexer under a
 * key equal to its own name. Setting a property only changes the in-memory copy; the value reaches
 * the user's settings file when Save from ApplicationSettingsBase is called.
 */
using System.Configuration;

namespace ExamJet.Data.Properties
{
    /// <summary>
    /// The user's stored database connection settings; DatabaseSetup writes them encrypted.
    /// </summary>
    public sealed class DbSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that calls from several threads are serialized, and
        /// Default hands out this single wrapped instance.
        /// </summary>
        private static readonly DbSettings DefaultInstance = (DbSettings)Synchronized(new DbSettings());

        public static DbSettings Default
        {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// The default 0 is LocalDb, the first member of DatabaseConnectionType. Each indexer key
        /// must stay equal to its property name.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DatabaseConnectionType
        {
            get { return (int)this["DatabaseConnectionType"]; }
            set { this["DatabaseConnectionType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LocalDatabasePath
        {
            get { return (string)this["LocalDatabasePath"]; }
            set { this["LocalDatabasePath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ServerName
        {
            get { return (string)this["ServerName"]; }
            set { this["ServerName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int AuthenticationType
        {
            get { return (int)this["AuthenticationType"]; }
            set { this["AuthenticationType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DatabaseName
        {
            get { return (string)this["DatabaseName"]; }
            set { this["DatabaseName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserName
        {
            get { return (string)this["UserName"]; }
            set { this["UserName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Password
        {
            get { return (string)this["Password"]; }
            set { this["Password"] = value; }
        }
    }
}
