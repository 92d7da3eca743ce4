/*
 * Holds ServerConfigElement entries in a configuration collection keyed by each element's Name. It
 * creates new entries when the section is read and exposes the protected base add and clear as
 * public methods.
 */
namespace FAPServerAdminModule.Configuration
{
    using System.Configuration;

    /// <summary>
    /// The servers of the UserServers section, keyed by name.
    /// </summary>
    public class ServerCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ServerConfigElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ServerConfigElement)element).Name;
        }

        public void Add(ServerConfigElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }
    }
}
