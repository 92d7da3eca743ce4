/*
 * Starts synchronization for a server through the injected synchronization service, either on
 * command or automatically. Automatic runs happen when a connected auto-login server is assigned
 * to Server, and when ServerConnectedEvent arrives for such a server. The same server may
 * therefore be synchronized through both paths.
 */
using System.Windows.Input;
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.Services;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Objects = cayenne.fapserver;
using FAPServerAdminModule.Views;
using Microsoft.Practices.Prism.Regions;

namespace FAPServerAdminModule.ViewModels
{
    public class ServerSynchronizeViewModel : ViewModel
    {
        #region -- Private Members --
        private Server server;
        private bool updates;

        private readonly ISynchronizationService synchronizationService;
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;
        #endregion

        #region -- Public Members --
        #region -- Properties --
        public string HeaderInfo { get { return "Synchronize"; } }

        public Server Server
        { 
            get { return server; }
            set 
            { 
                server = value;

                // Synchronization runs before the change notification, so bindings refresh only
                // after SynchronizeNow returns.
                if (server != null && server.Connected && server.AutoLogin)
                {
                    Synchronize(server);
                }

                NotifyPropertyChanged("Server");
            }
        }

        public bool Updates
        {
            get { return updates; }
            set
            {
                updates = value;
                NotifyPropertyChanged("Updates"); 
            }
        }
        #region Commands
        public ICommand SynchronizeCommand { get; private set; }

        #endregion //Commands
        #endregion //Properties

        #endregion

        #region -- Constructor --
        public ServerSynchronizeViewModel(ISynchronizationService synchronizationService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.synchronizationService = synchronizationService;
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            // The command parameter must be the Server to synchronize. It is passed straight to
            // the service.
            SynchronizeCommand = new DelegateCommand<Server>(Synchronize);
            this.eventAggregator.GetEvent<ServerConnectedEvent>().Subscribe(ServerConnected, true);
        }
        #endregion

        #region -- Private Methods --
        private void ServerConnected(Server server)
        {
            // ServerConnectedEvent is also published on disconnect, so both flags are checked
            // before synchronizing.
            if (server.AutoLogin && server.Connected)
            {
                this.Synchronize(server);
            }
        }

        private void Synchronize(Server server)
        {
            this.synchronizationService.SynchronizeNow(server);
        }
        #endregion
    }
}
