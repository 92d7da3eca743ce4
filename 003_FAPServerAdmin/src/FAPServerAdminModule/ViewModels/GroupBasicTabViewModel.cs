/*
 * Shows a group's permissions as a sorted, checkable list and records additions and removals on
 * the group. The constructor loads every permission in the background, while the view may assign
 * Group at any time. PopulatePermissions needs both the group and the loaded list, so it is called
 * from both places, and whichever arrives last does the work. That work marks each permission
 * selected when the group already holds one with the same display name. The add and remove
 * commands edit the group's permission list directly and flag the group dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DataContextInterfaces;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Utilities;
using FAPServerAdmin.Common.ViewModels;
using cayenne.fapserver;
using FAPServerAdminModule.Services;
using log4net;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Data;

namespace FAPServerAdminModule.ViewModels
{
    public class GroupBasicTabViewModel : ViewModel
    {
        private FAGroup group;
        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;
        private readonly FAServerDataContext context;
        private IPermissionDataService dataService;

        #region Public Properties

        public string HeaderInfo
        {
            get
            {
                return "Basic";
            }
        }

        [CLSCompliant(false)]
        public FAGroup Group
        {
            get { return group; }

            set
            {
                group = value;
                // Permissions are recomputed before the change notices are raised, so bindings
                // that read Permissions after the "Group" notice see the selection for the new
                // group.
                PopulatePermissions();
                NotifyPropertyChanged("Group");
                NotifyPropertyChanged("Permissions");
            }
        }

        public ICollectionView Permissions { get; set; }
        /// <summary>
        /// Raw list from the permission data service. It stays null until the background load
        /// succeeds, and PopulatePermissions does nothing while it is null.
        /// </summary>
        private List<FAPermission> PermissionCollection { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Both commands stay null until the permission load completes, because they are created in
        /// the load continuation.
        /// </summary>
        public ICommand PermissionAddedCommand { get; private set; } 
        public ICommand PermissionRemovedCommand { get; private set; }  
        #endregion

        #region Constructors

        [CLSCompliant(false)]
        public GroupBasicTabViewModel(IPermissionDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.dataService = dataService;
            var region = regionManager.Regions[RegionNames.ContentRegion];
            // If the content region's context is not an FAServerDataContext, the cast yields null,
            // and that null is what Load receives.
            context = region.Context as FAServerDataContext;
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Group Permissions...");
            var load = Task.Factory.StartNew(() => { return dataService.Load(context); });
            // The continuation runs on the synchronization context captured here, so it can hide
            // the progress bar, show a message box and raise property changes for the bound view.
            load.ContinueWith(task =>
                {
                    FapProgressBar.Instance.HideProgressBar();
                    if (task.IsFaulted)
                    {
                        // Load runs inside a task, so its exception arrives wrapped in an
                        // AggregateException; the inner exception carries the message shown.
                        Xceed.Wpf.Toolkit.MessageBox.Show(task.Exception.InnerException.Message, "FontAgent Pro");
                        return;
                    }
                    PermissionCollection = load.Result;
                    PermissionAddedCommand = new DelegateCommand<object>(OnPermissionAdded);
                    PermissionRemovedCommand = new DelegateCommand<object>(OnPermissionRemoved);
                    PopulatePermissions();
                    NotifyPropertyChanged("Permissions");
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        #endregion

        #region Private
        private void PopulatePermissions()
        {
            if (group != null && PermissionCollection != null)
            {
                // GetDefaultView returns the shared view for this list, so the sort and the
                // selection state apply to every binding of that list.
                Permissions = CollectionViewSource.GetDefaultView(PermissionCollection);
                Permissions.SortDescriptions.Add(new SortDescription("itemTag", ListSortDirection.Ascending));
                foreach (var item in Permissions)
                {
                    IPermission permission = item as IPermission;
                    // Matching is by DisplayName, not by reference. With the group holding a
                    // permission named A and the loaded list holding A and B, A ends up selected
                    // and B cleared.
                    var foundCount = group.Permissions.Where(a => a.DisplayName == permission.DisplayName).Count();
                    if(foundCount > 0)
                    {
                        permission.IsSelected = true;
                    }
                    else
                    {
                        permission.IsSelected = false;
                    }
                }
                // Clears the dirty flag after syncing the selection, so the freshly shown group
                // reads as unchanged; only the add and remove handlers set it back to true.
                this.Group.IsDirty = false;
                Permissions.Refresh();
            }
        }

        private void OnPermissionAdded(object permission)
        {
            // The parameter is cast to FAPermission, so a command parameter of any other type
            // throws InvalidCastException.
            Group.addToPermissions((FAPermission)permission);
            this.Group.IsDirty = true;
        }

        private void OnPermissionRemoved(object permission)
        {
            Group.removeFromPermissions((FAPermission)permission);
            this.Group.IsDirty = true;
        }


        #endregion

        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
