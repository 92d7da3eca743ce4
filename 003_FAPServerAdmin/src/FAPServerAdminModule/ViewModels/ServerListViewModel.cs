/*
 * Backs the list of servers and their sources. It builds the list at construction, adds and
 * removes servers on request, and reports the chosen source to the rest of the module through
 * SourceSelectedEvent. Before a new selection goes out, it checks the last content entity reported
 * by the library, user, set and group events. If that entity has unsaved changes, it blocks
 * selection through DisableSelection and asks whether to save, revert or cancel. Save and revert
 * then replay the pending selection, while cancel restores the previous item once the dispatcher
 * is idle.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using cayenne.fapserver;
using DataContextInterfaces;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Models;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Models;
using FAPServerAdminModule.Services;
using log4net;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using Xceed.Wpf.Toolkit;
using dradetec.foundation;

namespace FAPServerAdminModule.ViewModels
{
	public class ServerListViewModel : ViewModel
	{

		#region -- Private Members --
		protected readonly IRegionManager regionManager;
		private readonly IEventAggregator eventAggregator;
		private IServerDataService dataService;
		private ICollectionView servers;

		#endregion

		#region -- Protected Members --
		protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		#region -- Public Members --
		#region -- Properties

		/// <summary>
		/// Set only when the selected source is a Server. Other source items leave it on the last
		/// server that was selected.
		/// </summary>
		public Server SelectedServer { get; set; }
		public ICollectionView Servers
		{
			get { return this.servers; }
			private set { this.servers = value; }
		}

		#region Commands
		public ICommand SelectionChangedCommand { get; private set; }
		public ICommand MouseDoubleClickCommand { get; private set; }
		#endregion //Commands
		/// <summary>
		/// SelectedItem is the source being moved to, and PreviousItem is the one selected before
		/// the current SelectionChanged call. SaveChanges saves through PreviousItem's data
		/// context, and CancelChanges falls back to it.
		/// </summary>
		private SourceListItem SelectedItem { get; set; }
		private SourceListItem PreviousItem { get; set; }
		private IEntity ContentSelectedItem { get; set; }
		#endregion

		#endregion

		#region -- Constructor --
		public ServerListViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IServerDataService dataService)
		{
			if (dataService == null)
			{
				throw new ArgumentNullException("dataService");
			}

			if (eventAggregator == null)
			{
				throw new ArgumentNullException("eventAggregator");
			}

			if (regionManager == null)
			{
				throw new ArgumentNullException("regionManager");
			}

			this.DisableSelection = false;
			this.regionManager = regionManager;
			this.eventAggregator = eventAggregator;
			this.dataService = dataService;
			// Selection is ignored while DisableSelection is set. This keeps the list from
			// reacting to itself during a pending save prompt or a programmatic reselection.
			this.SelectionChangedCommand = new DelegateCommand<object>((param) => { SelectionChanged(param); }, (param) => { return CanExecute(); });
			this.MouseDoubleClickCommand = new DelegateCommand<object>((param) => { MouseDoubleClick(param); }, (param) => { return true; });

			this.eventAggregator.GetEvent<SourceRemoveEvent>().Subscribe(SourceRemove, true);
			this.eventAggregator.GetEvent<SourceAddEvent>().Subscribe(SourceAdd, true);
			this.eventAggregator.GetEvent<ServerConnectedEvent>().Subscribe(ServerConnected, true);
			this.eventAggregator.GetEvent<LibrarySelectedEvent>().Subscribe(ContentSelectionChanged, true);
			this.eventAggregator.GetEvent<UserSelectedEvent>().Subscribe(ContentSelectionChanged, true);
			this.eventAggregator.GetEvent<SetSelectedEvent>().Subscribe(ContentSelectionChanged, true);
			this.eventAggregator.GetEvent<GroupSelectedEvent>().Subscribe(ContentSelectionChanged, true);

			Server server = null;

			// The local server comes from application properties. With cloud use enabled, its
			// address is the cloud id and its type is Cloud; otherwise the address is the server
			// name and the type is Premises.
			string serverAddr = FapProperties.Instance.UseCloudServer ? FapProperties.Instance.CloudId : FapProperties.Instance.ServerName;
			ServerType type = FapProperties.Instance.UseCloudServer ? ServerType.Cloud : ServerType.Premises;
			Server localserver = new Server(FapProperties.Instance.ServerName, FapProperties.Instance.User, FapProperties.Instance.Password, type, serverAddr, true);
			localserver.AutoLogin = FapProperties.Instance.AutoLogin;
			// Marked selected so the selection query below can pick it up when the data service's
			// collection contains it.
			localserver.IsSelected = true;

			Models.Servers loadedServers = dataService.Load();
			dataService.AddServer(localserver);

			// The default view wraps the loaded collection. Adds and removes on that collection
			// show through it, and Refresh re-reads it.
			this.Servers = CollectionViewSource.GetDefaultView(loadedServers);
			ObservableCollection<Server> serverList = this.Servers.SourceCollection as ObservableCollection<Server>;
			var selectedServers = from Server serv in serverList
								  where serv.IsSelected == true
								  select serv;

			// The first server flagged as selected becomes the initial selection. If none is
			// flagged, null reaches SelectionChanged, which then returns without publishing.
			if (selectedServers.Count() > 0)
			{
				server = selectedServers.ElementAt(0);
			}

			this.SelectionChanged(server);
		}
		#endregion

		#region -- Private Methods --
		private void ContentSelectionChanged(IEntity selection)
		{
			this.ContentSelectedItem = selection;
		}

		private bool CanExecute()
		{
			return !this.DisableSelection;
		}

		/// <summary>
		/// Re-marks an item as selected with DisableSelection on, so the resulting selection change
		/// is not treated as a new choice.
		/// </summary>
		private void RevertSelection(SourceListItem item)
		{
			this.DisableSelection = true;
			item.IsSelected = true;
			this.DisableSelection = false;
		}

		/// <summary>
		/// Double-clicking a server asks the Connect tab, through LoginEvent, to connect it, or to
		/// disconnect it if it is already connected.
		/// </summary>
		private void MouseDoubleClick(object source)
		{
			if (source is Server)
			{
				eventAggregator.GetEvent<LoginEvent>().Publish(source);
			}
		}

		private void SelectionChanged(object source)
		{
			// Recorded first, so that save and cancel can still reach the source whose content is
			// dirty.
			this.PreviousItem = this.SelectedItem;

			// Content with unsaved changes must be saved, reverted or kept before the selection
			// moves on. DisableSelection stays set until one of the three paths clears it or
			// restores the old selection.
			if (this.ContentSelectedItem != null && this.ContentSelectedItem.IsDirty)
			{
				this.DisableSelection = true;
				// The target is stored now so that save or revert can replay this selection
				// afterwards.
				this.SelectedItem = source as SourceListItem;

				MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show("Do you want to save changes to the selected records", "FontAgent Pro", MessageBoxButton.YesNoCancel);

				if (result == MessageBoxResult.Yes)
				{
					SaveChanges();
				}
				else if (result == MessageBoxResult.No)
				{
					RevertChanges();
				}
				else
				{
					CancelChanges();
				}
			}
			else
			{
				// Null sources are dropped. A server updates both SelectedItem and SelectedServer,
				// and the raw source is published so the toolbar can adjust its items.
				if (source == null)
				{
					return;
				}

				if (source is SourceListItem)
				{
					this.SelectedItem = source as SourceListItem;
				}

				if (source is Server)
				{
					this.SelectedServer = source as Server;
				}

				this.eventAggregator.GetEvent<SourceSelectedEvent>().Publish(source);
			}
		}

		/// <summary>
		/// Removes, through the data service, the first server in the collection flagged
		/// IsSelected, then refreshes the view. With no server selected, only the refresh happens.
		/// </summary>
		private void SourceRemove(object ignore)
		{
			Models.Servers serverList = this.Servers.SourceCollection as Models.Servers;
			var selectedServers = from Server serv in serverList
								  where serv.IsSelected == true
								  select serv;
			Server server = selectedServers.FirstOrDefault();

			if (server != null)
			{
				dataService.RemoveServer(server);
			}

			this.Servers.Refresh();
		}

		private void SourceAdd(object ignore)
		{
			// A placeholder entry, already selected and named Unknown, is added straight to the
			// collection behind the view, not through the data service.
			Server server = new Server();
			server.DisplayName = "Unknown";
			server.IsSelected = true;

			Models.Servers serverList = this.Servers.SourceCollection as Models.Servers;
			serverList.Add(server);
		}

		private bool CanAdministerServer(DRADETECArray permissions)
		{
			bool res = false;

			for (int i = 0; i < permissions.count(); i++)
			{
				FAPermission fapermission = (FAPermission)permissions.objectAtIndex(i);

				if (fapermission.itemDisplayName == "allowUserToAdministerServer")
				{
					res = true;
					break;
				}
			}
			return res;
		}

		private void ServerConnected(Server server)
		{
			// A newly connected server refreshes the list view. A disconnected server has its
			// child items emptied.
			if (server.Connected)
			{
				this.Servers.Refresh();
			}
			else
			{
				server.Items.Clear();
			}
		}

        protected void SaveChanges()
        {
            // The dirty content belongs to the previously selected source, so that source's data
            // context performs the update.
            DataContextInterfaces.IDataContext dataContext = this.PreviousItem.DataContext;

            // While saving, change the cursor shape to the waiting hourglass
            System.Windows.Input.Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            // The stored entity is replaced by what UpdateObject returns, and only then is its
            // dirty flag cleared.
            ContentSelectedItem = dataContext.UpdateObject(ContentSelectedItem);
            ContentSelectedItem.IsDirty = false;
            System.Windows.Input.Mouse.OverrideCursor = null;

            // The entity is no longer dirty, so the replayed SelectionChanged takes the plain path
            // and publishes the pending source. Selection is re-enabled only after that.
            SelectionChanged(SelectedItem);
            this.DisableSelection = false;
        }

        protected void RevertChanges()
        {
            this.ContentSelectedItem.IsDirty = false;
            // The entity is handed to RevertEvent subscribers. Clearing the dirty flag first keeps
            // the replayed selection below from prompting again.
            this.eventAggregator.GetEvent<RevertEvent>().Publish(ContentSelectedItem);

            SelectionChanged(SelectedItem);
            this.DisableSelection = false;
        }

        protected void CancelChanges()
        {
            // Cancel keeps the old source and publishes nothing. The list's visual selection is
            // put back after pending UI work at ContextIdle priority, and RevertSelection also
            // clears DisableSelection at that point.
            this.SelectedItem = this.PreviousItem;
            Application.Current.Dispatcher.BeginInvoke(
                DispatcherPriority.ContextIdle, new Action(delegate()
                {
                    this.RevertSelection(PreviousItem);
                }));
        }
		#endregion
	}
}
