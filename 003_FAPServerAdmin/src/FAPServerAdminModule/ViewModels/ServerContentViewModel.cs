/*
 * Holds the server shown in the content area and the index of its active page. The index switches
 * to 1 when an auto-login server reports a connection change. RegionMemberLifetime with KeepAlive
 * false lets the region drop this view model when its view is deactivated, rather than keeping it.
 */
using System;
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;

namespace FAPServerAdminModule.ViewModels
{
    [RegionMemberLifetime(KeepAlive=false)]
    public class ServerContentViewModel : ViewModel
    {
        #region -- Members --
        private IEventAggregator eventAggregator;
        private Server server;
        private int mainIndex;
        #endregion

        #region -- Properties --
        public Server Server
        {
            get { return server; }
            set 
            {
                server = value;
                NotifyPropertyChanged("Server");
            }
        }
        public int MainIndex
        {
            get { return mainIndex; }
            set
            {
                // Notifies only on a real change, so assigning the same index again does not
                // refresh bindings.
                if (mainIndex != value)
                {
                    mainIndex = value;
                    NotifyPropertyChanged("MainIndex");
                }
            }
        }
        #endregion

        #region -- Constructor --
        public ServerContentViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;
            this.mainIndex = 0;

            this.eventAggregator.GetEvent<ServerConnectedEvent>().Subscribe(ServerConnected, true);   
        }
        #endregion

        #region -- Private Methods --
        private void ServerConnected(Server server)
        {
            // Connected is not checked here. The disconnect publish from the Connect tab therefore
            // also moves an auto-login server to index 1.
            if (server.AutoLogin)
            {
                this.MainIndex = 1;
            }
        }
        #endregion
    }
}
