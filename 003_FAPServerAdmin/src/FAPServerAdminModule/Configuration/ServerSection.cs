namespace FAPServerAdminModule.Configuration
{
    using System.Configuration;
    using cayenne;
    using log4net;

    /// <summary>
    /// Class defines the server configuration added to the application configuration file.
    /// The configuration file contains a list of available servers to try to connect to.
    /// </summary>
    public class ServerSection : ConfigurationSection
    {
        /// <summary>
        /// The entries must sit inside a "servers" child element, because this is not the default
        /// collection.
        /// </summary>
        [ConfigurationProperty("servers", IsDefaultCollection = false)]
        public ServerCollection Servers
        {
            get
            {
                return (ServerCollection)base["servers"];
            }
        }

        /// <summary>
        /// Both overrides only forward to the base class and add no extra handling.
        /// </summary>
        protected override void DeserializeSection(System.Xml.XmlReader reader)
        {
            base.DeserializeSection(reader);
        }

        protected override string SerializeSection(ConfigurationElement parentElement,
            string name, ConfigurationSaveMode saveMode)
        {
            return base.SerializeSection(parentElement, name, saveMode);
        }
    }
}
