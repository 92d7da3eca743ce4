/*
 * Maps one server entry of the application configuration file to typed properties: each property
 * reads and writes the attribute with the same key in the base element's value store and casts the
 * stored object back to its type. Name, user and password are required attributes. cloudServerId,
 * ServerType and isSelected fall back to their declared defaults when absent. Every property is
 * flagged IsKey = true, and the three serialization and modification overrides pass straight
 * through to ConfigurationElement.
 */
namespace FAPServerAdminModule.Configuration
{
    using System.Configuration;
    using cayenne;
    using log4net;

    /// <summary>
    /// The server configure element class.
    /// Defines name/password configuration for a server.
    /// </summary>
    public class ServerConfigElement : ConfigurationElement
    {
        /// <summary>
        /// Sets only name, user and password; cloud server id, server type and selection keep their
        /// declared defaults until assigned.
        /// </summary>
        public ServerConfigElement(string name, string user, string password)
        {
            this.Name = name;
            this.User = user;
            this.Password = password;
        }
        /// <summary>
        /// Leaves every attribute at its declared default, so name, user and password read as empty
        /// strings until set.
        /// </summary>
        public ServerConfigElement()
        {
        }

        /// <summary>
        /// Required: loading a configuration entry that lacks this attribute raises a configuration
        /// error rather than yielding the empty default.
        /// </summary>
        [ConfigurationProperty("name", DefaultValue = "", IsRequired = true, IsKey = true)]
        public string Name
        {
            get
            {
                return (string)base["name"];
            }
            set
            {
                base["name"] = value;
            }
        }

        [ConfigurationProperty("user", DefaultValue = "", IsRequired = true, IsKey = true)]
        public string User
        {
            get
            {
                return (string)base["user"];
            }
            set
            {
                base["user"] = value;
            }
        }

        [ConfigurationProperty("password", DefaultValue = "", IsRequired = true, IsKey = true)]
        public string Password
        {
            get
            {
                return (string)base["password"];
            }
            set
            {
                base["password"] = value;
            }
        }
        [ConfigurationProperty("cloudServerId", DefaultValue = "", IsRequired = false, IsKey = true)]
        public string CloudServerId
        {
            get
            {
                return (string)base["cloudServerId"];
            }
            set
            {
                base["cloudServerId"] = value;
            }
        }
        /// <summary>
        /// The enum value itself is stored, so the cast back succeeds; a missing attribute reads as
        /// ServerType.Default.
        /// </summary>
        [ConfigurationProperty("ServerType", DefaultValue = FAPServerAdmin.Common.Models.ServerType.Default, IsRequired = false, IsKey = true)]
        public FAPServerAdmin.Common.Models.ServerType ServerType
        {
            get
            {
                return (FAPServerAdmin.Common.Models.ServerType)base["ServerType"];
            }
            set
            {
                base["ServerType"] = value;
            }
        }
        [ConfigurationProperty("isSelected", DefaultValue = false ,IsRequired = false, IsKey = true)]
        public bool IsSelected
        {
            get
            {
                return (bool)base["isSelected"];
            }
            set
            {
                base["isSelected"] = value;
            }
        }
        protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
        {
            base.DeserializeElement(reader, serializeCollectionKey);
        }

        protected override bool SerializeElement(System.Xml.XmlWriter writer, bool serializeCollectionKey)
        {
            return base.SerializeElement(writer, serializeCollectionKey);
        }

        protected override bool IsModified()
        {
            return base.IsModified();
        }
    }
}
