/*
 * Backs the Permissions tab: loads the permission list once and shows it sorted by itemTag, each
 * entry ticked when the current User holds a permission with the same DisplayName. The constructor
 * takes the data context from ContentRegion, loads permissions on a background task and, back on
 * the UI thread, creates the add and remove commands and populates. Setting User also populates,
 * so the view is built by whichever of the two arrives last; both are required. EnablePermissions
 * decides whether entries can be toggled, and the commands edit the user's permissions and mark it
 * dirty.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using DataContextInterfaces;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.PubSubEvents;

using log4net;

using dradetec.eof;

using FAPServerAdmin.Common.ViewModels;
using FAPServerAdmin.Common.Models;
using FAPServerAdminModule.Services;
using FAPServerAdminModule.Views;

using cayenne.fapserver;

namespace FAPServerAdminModule.ViewModels
{
    public class UserPermissionsTabViewModel : ViewModel
    {
        #region Implementation

        [CLSCompliant(false)]
        public UserPermissionsTabViewModel(IPermissionDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.dataService = dataService;
            
            IRegion region = regionManager.Regions["ContentRegion"];
            // The as cast leaves context null if the region's context is not an
            // FAServerDataContext.
            context = region.Context as FAServerDataContext;

            // Load the Permissions from the server asynchronously
            var load = Task<List<FAPermission>>.Factory.StartNew(() => dataService.Load(context));

            load.ContinueWith((task) =>
            {
                // The continuation runs after the load finishes, so Result does not block, but it
                // rethrows if dataService.Load failed.
                PermissionCollection = load.Result;

                // Both commands stay null until the permission load completes.
                PermissionAddedCommand = new DelegateCommand<Object>(OnPermissionAdded);
                PermissionRemovedCommand = new DelegateCommand<Object>(OnPermissionRemoved);

                // Builds nothing if User has not been set yet; the User setter repeats this later.
                PopulatePermissions();
                NotifyPropertyChanged("Permissions");

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void PopulatePermissions()
        {
            if (user != null && PermissionCollection != null)
            {
                Permissions = CollectionViewSource.GetDefaultView(PermissionCollection);
                Permissions.SortDescriptions.Add(new SortDescription("itemTag", ListSortDirection.Ascending));

                bool enablePermissions = EnablePermissions();

                foreach (IPermission permission in Permissions)
                {
                    // Matching is by DisplayName, so a list entry named allowUserToAdministerGroup
                    // is ticked if any of the user's permissions carries that name.
                    var matches = user.Permissions.Where(a => a.DisplayName == permission.DisplayName);
                    permission.IsSelected = (matches.Count() > 0) ? true : false;

                    permission.IsEnabled = enablePermissions;
                }

                // Population leaves the user clean; only the two command handlers set IsDirty.
                User.IsDirty = false;

                Permissions.Refresh();
            }
        }

        private void OnPermissionAdded(Object permission)
        {
            // The cast throws if the command parameter is not an FAPermission.
            User.addToPermissions( (FAPermission)permission );
            User.IsDirty = true;
        }

        private void OnPermissionRemoved(Object permission)
        {
            User.removeFromPermissions( (FAPermission) permission );
            User.IsDirty = true;
        }

        /// <summary>
        /// Rules in order: the user named admin is never editable; otherwise each ServerListView in
        /// SourceRegion is checked and the last one found decides; if SourceRegion has no such
        /// view, editing stays enabled.
        /// </summary>
        private bool EnablePermissions()
        {
            bool enablePermissions = true;

            // The admin account will never have its permissions altered
            if (user.recordName == "admin")
            {
                enablePermissions = false;
            }
            else
            {
                IRegion server = regionManager.Regions["SourceRegion"];
                if (server != null)
                {
                    foreach (Object view in server.Views)
                    {
                        if (view.GetType() == typeof(ServerListView))
                        {
                            var dataView = (ServerListView) view;
                            var dataContext = (ServerListViewModel) dataView.DataContext;
                            Server selectedServer = dataContext.SelectedServer;
                            // E.g. server User "jsmith" while editing "jsmith" disables editing;
                            // editing "guest" there enables it only if guest holds
                            // allowUserToAdministerGroup.
                            if (selectedServer.User != user.recordName)
                            {
                                // This user was not the one to connect, settings can only be changed if they are an admin on the current group
                                var permissions = user.Permissions.Where(a => a.DisplayName == "allowUserToAdministerGroup");
                                enablePermissions = (permissions.Count() > 0) ? true : false;
                            }
                            else
                            {
                                enablePermissions = false;
                            }
                        }
                    }
                }
            }

            return enablePermissions;
        }

        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;
        private readonly FAServerDataContext context;

        /// <summary>
        /// Used once, in the constructor's background load.
        /// </summary>
        private IPermissionDataService dataService;

        /// <summary>
        /// The loaded permissions; null until the load continuation assigns it.
        /// </summary>
        private List<FAPermission> PermissionCollection { get; set; }

        #endregion

        #region IFileTabViewModel

        /// <summary>
        /// Title shown on the tab.
        /// </summary>
        public string HeaderInfo { get { return "Permissions"; } }

        #endregion

        #region Properties

        public ICollectionView Permissions { get; set; }

        private FAUser user;
        [CLSCompliant(false)]
        public FAUser User
        {
            get { return user; }
            set 
            { 
                // Populating before the notifications makes bindings see the rebuilt Permissions
                // view.
                user = value;
                PopulatePermissions();
                NotifyPropertyChanged("User");
                NotifyPropertyChanged("Permissions");
            }
        }

        #region Commands

        public ICommand PermissionAddedCommand { get; private set; }
        public ICommand PermissionRemovedCommand { get; private set; }

        #endregion

        #endregion
    }
}
