/*
 * Connects and disconnects a server for the Connect tab. Login runs registration and login on a
 * background task while a shared progress bar shows busy text. A continuation registered with the
 * ProgressReporter then sets the server's Connected flag, shows a message on failure, or publishes
 * ServerConnectedEvent on success. The login command, LoginEvent and assigning an auto-login
 * server all go through the same Login. Login works as a toggle: a server that is already
 * connected is marked disconnected, and ServerConnectedEvent is published with it.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using dradetec.foundation;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using FAPServerAdmin.Common.Models;
using Xceed.Wpf.Toolkit;
using cayenne.fapserver;

namespace FAPServerAdminModule.ViewModels
{
    public class ServerConnectTabViewModel : ViewModel
    {
        #region -- Members --
        private IEventAggregator eventAggregator;
        private Server server;

        private readonly ProgressReporter progressReporter = new ProgressReporter();
        #endregion

        #region -- Properties --
        public string HeaderInfo { get { return "Connect"; } }

        public Server Server
        {
            get { return server; }
            set
            {
                server = value;
                NotifyPropertyChanged("Server");

                // Assigning an auto-login server that is not yet connected starts the connection
                // at once. A server that is already connected is left alone, so this path never
                // disconnects it.
                if (server != null && server.AutoLogin && !server.Connected)
                {
                    Login(server);
                }
            }
        }
        #endregion

        public ICommand LoginCommand { get; private set; }

        #region -- Constructor --
        public ServerConnectTabViewModel(IEventAggregator eventAggregator)
        {
            this.eventAggregator = eventAggregator;

            LoginCommand = new DelegateCommand<object>(param => Login(param), param => true);

			// The server list publishes LoginEvent on double-click, so a double-click also goes
			// through Login's connect-or-disconnect toggle.
			this.eventAggregator.GetEvent<LoginEvent>().Subscribe(Login, true);
			this.eventAggregator.GetEvent<LogoutEvent>().Subscribe(Logout, true);
        }
        #endregion

        #region -- Private Methods --
        private void Login(object inServer)
        {
            if (inServer != null)
            {
                Server server = inServer as Server;

                if (!server.Connected)
                {
                    // The data context must exist before the task starts, because the task reads
                    // it through the server's SourceListItem view.
                    server.CreateDataContext();

                    FapProgressBar.Instance.ShowIndeterminateProgressBar("Connecting...");
                    // The login call runs off the calling thread. Its result is read in the
                    // continuation below.
                    Task<object> task = Task<object>.Factory.StartNew(() =>
                    {
                        ReportProgress("Connecting...");
                        return ((server as SourceListItem).DataContext as FAServerDataContext).registerAndLogin(server.User, server.Password, server.CloudServerId, server.ServerType == ServerType.Cloud);
                        
                    });

                    progressReporter.RegisterContinuation(task, () =>
                    {
                        FapProgressBar.Instance.HideProgressBar();
                        // Success means a result that is neither null nor an exception object. A
                        // null result or a returned exception both leave the server disconnected.
                        server.Connected = task.Result != null && !(task.Result is DRADETECException);

                        if (!server.Connected)
                        {
                            DRADETECException exception = task.Result as DRADETECException;
                            string message;

                            if (exception != null)
                            {
                                // The failure reason comes Base64-encoded under the reason_base64
                                // key. It is decoded to bytes, then read as UTF-8 text.
                                DRADETECString reasonBase64 = (DRADETECString)exception.valueForKey("reason_base64");
                                byte[] decodedBytes = Base64.decode(reasonBase64.value());
                                message = System.Text.Encoding.UTF8.GetString(decodedBytes);
                            }
                            else
                            {
                                // Without an exception object, the message falls back to naming
                                // the cloud server id.
                                message = "Cannot connect to server:  " + server.CloudServerId;
                            }

							MessageBox.Show(message, "FontAgent Pro");
                        }
                        else
                        {
                            // Raising Server again lets bindings pick up the new Connected state.
                            // Subscribers such as the server list and the synchronize view then
                            // react to the connected event.
                            NotifyPropertyChanged("Server");
                            this.eventAggregator.GetEvent<ServerConnectedEvent>().Publish(server);
                        }                        
                    });
                }
                else
                {
                    // Login on a connected server acts as a disconnect. Only the flag changes
                    // here; the published event lets subscribers react, for example the server
                    // list clears the server's items.
                    server.Connected = false;
					this.eventAggregator.GetEvent<ServerConnectedEvent>().Publish(server);
                } 
            }
		}


		private void Logout(object inServer)
        {
        }

        #endregion

        #region -- Private Methods --
        
        /// <summary>
        /// Called from inside the background task. The progress reporter carries the busy text over
        /// to the progress bar.
        /// </summary>
        private void ReportProgress(string progress)
        {
            progressReporter.ReportProgress(() => { FapProgressBar.Instance.BusyContent = progress; });
        }
        #endregion
    }
}
