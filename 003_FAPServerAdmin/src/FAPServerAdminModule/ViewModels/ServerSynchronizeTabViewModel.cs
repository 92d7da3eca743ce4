/*
 * Backs the Synchronize tab header and holds the server it shows, raising a change notification
 * whenever the server is reassigned.
 */
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.ViewModels;

namespace FAPServerAdminModule.ViewModels
{
    public class ServerSynchronizeTabViewModel : ViewModel
    {
        #region -- Members --
        private Server server;

        #endregion

        #region -- Properties --
        public string HeaderInfo { get { return "Synchronize"; } }

        public Server Server
        {
            get { return server; }
            set
            {
                server = value;
                NotifyPropertyChanged("Server");
            }
        }

        #endregion

        #region -- Constructor --
        public ServerSynchronizeTabViewModel()
        {

        }
        #endregion
    }
}
