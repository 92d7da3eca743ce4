/*
 * Declares the user-scoped settings, each read and written by its name through the
 * ApplicationSettingsBase indexer and cast to its type; the attribute's default applies until a
 * value is saved. Default is a synchronized wrapper, so the shared instance can be used from
 * several threads. Nothing is persisted until Save is called, as FapProperties.LastSyncTime does.
 */
using System.Configuration;

namespace FAPServerAdmin.Common.Properties
{
    /// <summary>the application settings; the program's app.config gives their values</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Each indexer key must match its property's name exactly; an unknown key throws
        /// SettingsPropertyNotFoundException when read or written.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("127.0.0.1:8090")]
        public string ServerName { get { return (string)this["ServerName"]; } set { this["ServerName"] = value; } }

        [UserScopedSetting, DefaultSettingValue("admin")]
        public string User { get { return (string)this["User"]; } set { this["User"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }

        /// <summary>
        /// The text "False" is converted to a bool when the default is first loaded.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseCloudServer { get { return (bool)this["UseCloudServer"]; } set { this["UseCloudServer"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CloudId { get { return (string)this["CloudId"]; } set { this["CloudId"] = value; } }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoLogin { get { return (bool)this["AutoLogin"]; } set { this["AutoLogin"] = value; } }

        [UserScopedSetting, DefaultSettingValue("%LOCALAPPDATA%\\FontAgent\\FontAgent.db")]
        public string DatabasePath { get { return (string)this["DatabasePath"]; } set { this["DatabasePath"] = value; } }

        [UserScopedSetting, DefaultSettingValue("")]
        public string LastSyncTime { get { return (string)this["LastSyncTime"]; } set { this["LastSyncTime"] = value; } }
    }
}
