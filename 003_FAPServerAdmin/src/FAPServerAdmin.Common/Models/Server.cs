/*
 * Models a server node of the source list. Setting Connected to true on a node with no children
 * adds four: Users, Groups, Sets and Libraries. Each child holds the DataContext the server has at
 * that moment, so CreateDataContext has to run first or the children get null.
 */
using cayenne.fapserver;

namespace FAPServerAdmin.Common.Models
{
    public enum ServerType
    {
        Default,
        Premises,
        Cloud
    }

    /// <summary>
    /// A FontAgent Pro server in the source list; once connected it lists its users, groups, sets and
    /// libraries, which share its FAServerDataContext.
    /// </summary>
    public class Server : SourceListItem
    {
        private bool connected;

        public Server()
        {
            Type = SourceListItemType.Server;
        }

        public Server(string name, string user, string password, ServerType serverType, string cloudServerId, bool isSelected)
            : this()
        {
            DisplayName = name;
            User = user;
            Password = password;
            ServerType = serverType;
            CloudServerId = cloudServerId;
            IsSelected = isSelected;
        }

        public string User { get; set; }
        public string Password { get; set; }
        public ServerType ServerType { get; set; }
        public string CloudServerId { get; set; }
        public string ServerIP { get; set; }
        public bool AutoLogin { get; set; }

        public bool Connected
        {
            get { return connected; }
            set
            {
                connected = value;
                // Children are added only while Items is empty, so a later reconnect keeps the
                // first four nodes and their old context, and setting false removes nothing.
                if (connected && Items.Count == 0)
                {
                    Items.Add(new SourceListItem("Users", SourceListItemType.Users, DataContext));
                    Items.Add(new SourceListItem("Groups", SourceListItemType.Groups, DataContext));
                    Items.Add(new SourceListItem("Sets", SourceListItemType.Sets, DataContext));
                    Items.Add(new SourceListItem("Libraries", SourceListItemType.Libraries, DataContext));
                }
                NotifyPropertyChanged("Connected");
            }
        }

        /// <summary>the data context for the server's address: ServerIP when set, else its name</summary>
        public void CreateDataContext()
        {
            DataContext = new FAServerDataContext(string.IsNullOrEmpty(ServerIP) ? DisplayName : ServerIP);
        }
    }
}
