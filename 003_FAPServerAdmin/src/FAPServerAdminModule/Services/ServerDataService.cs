/*
 * Keeps the list of admin servers in the per-user application configuration under a "UserServers"
 * section, and caches it in memory after the first read. Load builds the cache from the config
 * elements and decrypts each password with the cipher. AddServer and RemoveServer change the cache
 * and then call Save, which rewrites the whole section from the cache and encrypts the passwords
 * again. Load must run before the other public methods, because it is where the configuration
 * handle is opened and, with AddCloudServer, the only place the cache is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using FAPServerAdminModule.Configuration;
using FAPServerAdminModule.Models;

namespace FAPServerAdminModule.Services
{
    using log4net;
    using System.Reflection;

    public class ServerDataService : IServerDataService
    {
        /// <summary>
        /// Configuration handle opened by Load and reused by Save, so the section is written back
        /// to the same user-level file it was read from.
        /// </summary>
        private System.Configuration.Configuration configuration;
        private Models.Servers servers;

        private readonly dradetec.xml.IDDAESCipher cipher = new dradetec.xml.IDDAESCipher();

        public Models.Servers Load()
        {
            // Only the first call reads configuration. Later calls return the same cached
            // instance, including changes made through AddServer and RemoveServer, and a failed
            // first read is not retried.
            if (servers == null)
            {
                servers = new Models.Servers();
                ServerSection userServerSection = null;

                try
                {
                    // PerUserRoamingAndLocal opens the local user config, layered over the roaming
                    // user config and the exe config.
                    configuration = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    userServerSection = configuration.GetSection("UserServers") as ServerSection;
                }
                catch (Exception ex)
                {
                    // On failure the error is only logged and the cache stays an empty list.
                    logger.Error(ex.Message);
                    logger.Error(ex.StackTrace);
                }

                if (userServerSection != null)
                {
                    foreach (ServerConfigElement element in userServerSection.Servers)
                    {
                        var server = new FAPServerAdmin.Common.Models.Server(element.Name, element.User, cipher.DecryptString(element.Password), element.ServerType, element.CloudServerId, element.IsSelected);

                        servers.Add(server);
                    }
                }
            }

            return servers;
        }

        private void AddCloudServer()
        {
            if (servers == null)
            {
                servers = new Models.Servers();
            }

            //Add the cloud server if it does not exists
            if (servers.Count(s => s.ServerType == FAPServerAdmin.Common.Models.ServerType.Cloud) == 0)
            {
                // The cloud entry is added only when no server of Cloud type exists, and is
                // inserted at index 0 so it heads the list. Its display name and address both come
                // from the InsiderCloudServer setting.
                FAPServerAdmin.Common.Models.Server cloud = new FAPServerAdmin.Common.Models.Server();

                cloud.DisplayName = global::FAPServerAdminModule.Properties.Settings.Default.InsiderCloudServer;
                cloud.ServerIP = global::FAPServerAdminModule.Properties.Settings.Default.InsiderCloudServer;
                cloud.CloudServerId = string.Empty;
                cloud.ServerType = FAPServerAdmin.Common.Models.ServerType.Cloud;

                // The cloud entry is made the selected server only when no other entry is
                // selected, so an existing selection is kept.
                if (servers.Count(s => s.IsSelected) == 0)
                {
                    cloud.IsSelected = true;
                }

                servers.Insert(0, cloud);
            }
        }

        public void RemoveServer(FAPServerAdmin.Common.Models.Server server)
        {
            // Removal uses the list's equality. If the server is not in the list nothing changes,
            // but the section is still rewritten.
            servers.Remove(server);
            this.Save();
        }

        public FAPServerAdmin.Common.Models.Server AddServer(FAPServerAdmin.Common.Models.Server server)
        {
            // Servers are matched by DisplayName: a new name is appended and an existing one is
            // updated in place. For example, adding "A" with user "y" when "A" with user "x"
            // exists copies "y" onto the stored object, and the count stays the same.
            FAPServerAdmin.Common.Models.Server existing = servers.FirstOrDefault(a => a.DisplayName == server.DisplayName);

            if (existing == null)
            {
                servers.Add(server);
                existing = server;
            }
            else //Simulate an Update function
            {
                // All writable instance properties, public and non-public, are copied onto the
                // stored object, so references already held to it see the new values. That stored
                // object is what the method returns.
                System.Reflection.PropertyInfo[] properties = server.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

                foreach (System.Reflection.PropertyInfo p in properties)
                {
                    if (p.CanWrite)
                    {
                        p.SetValue(existing, p.GetValue(server, null), null);
                    }
                }
            }

            this.Save();

            return existing;
        }

        public void Save()
        {
            try
            {
                ServerSection section = configuration.GetSection("UserServers") as ServerSection;

                if (section == null)
                {
                    section = new ServerSection();
                    // MachineToLocalUser lets the section be defined in the per-user local file,
                    // which is where a newly created section is added here.
                    section.SectionInformation.AllowExeDefinition = ConfigurationAllowExeDefinition.MachineToLocalUser;
                    configuration.Sections.Add("UserServers", section);
                }

                // Clearing first makes the saved section mirror the cached list exactly and in its
                // order, so removed servers drop out.
                section.Servers.Clear();

                foreach (var server in servers)
                {
                    ServerConfigElement element = new ServerConfigElement();

                    element.Name = server.DisplayName;
                    element.User = server.User;
                    // Passwords are written only in encrypted form, and Load reverses this with
                    // DecryptString.
                    element.Password = cipher.EncryptString(server.Password);
                    element.CloudServerId = server.CloudServerId;
                    element.ServerType = server.ServerType;
                    element.IsSelected = server.IsSelected;

                    section.Servers.Add(element);
                }

                configuration.Save();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                logger.Error(ex.StackTrace);
            }
        }
        protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
