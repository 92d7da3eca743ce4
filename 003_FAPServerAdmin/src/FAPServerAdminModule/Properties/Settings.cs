/*
 * Declares one application-scoped, read-only setting, read by name through the settings indexer.
 * The attribute's default is used when configuration gives none, and one synchronized shared
 * instance is exposed.
 */
using System.Configuration;

namespace FAPServerAdminModule.Properties
{
    /// <summary>the module's settings; the program's app.config gives their values</summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("127.0.0.1:8090")]
        public string InsiderCloudServer { get { return (string)this["InsiderCloudServer"]; } }
    }
}
