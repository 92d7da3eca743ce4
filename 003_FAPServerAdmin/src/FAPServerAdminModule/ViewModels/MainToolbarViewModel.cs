/*
 * Drives the main toolbar. It keeps a list of toolbar controls that changes with the selected
 * source, and it turns each toolbar command into an event on the shared event aggregator instead
 * of doing the work itself. Selecting a source stores that source's data context and swaps in the
 * item that fits the source type. Selecting a library, user, set or group records that entity, so
 * that Save and Revert can publish it. The constructor adds the two fixed toolbar items, and
 * SourceSelected relies on them staying at indices 0 and 1.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using log4net;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using System.Reflection;
using FAPServerAdminModule.Views;
using FAPServerAdmin.Common.Models;

namespace FAPServerAdminModule.ViewModels
{
    public class MainToolbarViewModel : ViewModel
    {
        #region -- Private Members --
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Data context of the most recently selected source. SourceSelected sets it and
        /// OnAddLibrary passes it on, so it stays null until a source has been selected.
        /// </summary>
        private DataContextInterfaces.IDataContext context;
        #endregion

        #region -- Protected Members --
        /// <summary>
        /// One logger per class, named after the declaring type.
        /// </summary>
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region -- Public Members --
        #region -- Properties
        public ICommand AddServerCommand { get; private set; }
        public ICommand RemoveServerCommand { get; private set; }
        public ICommand AddUserCommand { get; private set; }
        public ICommand AddLibraryCommand { get; private set; }
        public ICommand RemoveLibraryCommand { get; private set; }
        public ICommand AddSetCommand { get; private set; }
        public ICommand AddFontsToSetCommand { get; private set; }
        public ICommand AddGroupCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand RevertCommand { get; private set; }
        public ICommand ImportCommand { get; private set; }

        /// <summary>
        /// Indices 0 and 1 hold the fixed servers item and the save/revert item. After each
        /// selection, SourceSelected keeps at most one more item after them.
        /// </summary>
        private ObservableCollection<Control> toolbarItems = new ObservableCollection<Control>();
        public ObservableCollection<Control> ToolbarItems
        {
            get { return toolbarItems; }
            private set
            {
                toolbarItems = value;
                NotifyPropertyChanged("ToolbarItems");
            }
        }

        /// <summary>
        /// The last entity reported by any of the four content selection events. Save and Revert
        /// publish whatever it holds, including null when nothing has been selected yet.
        /// </summary>
        private DataContextInterfaces.IEntity ContentSelectedItem { get; set; }
        #endregion
        #endregion

        #region -- Constructor --
        public MainToolbarViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            if (eventAggregator == null)
            {
                throw new ArgumentNullException("eventAggregator");
            }

            if (regionManager == null)
            {
                throw new ArgumentNullException("regionManager");
            }

            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;

            // Passing true keeps strong references to the handlers, so these subscriptions last as
            // long as the aggregator and are not dropped when only weakly referenced.
            this.eventAggregator.GetEvent<SourceSelectedEvent>().Subscribe(SourceSelected, true);
            this.eventAggregator.GetEvent<LibrarySelectedEvent>().Subscribe(ContentSelectionChanged, true);
            this.eventAggregator.GetEvent<UserSelectedEvent>().Subscribe(ContentSelectionChanged, true);
            this.eventAggregator.GetEvent<SetSelectedEvent>().Subscribe(ContentSelectionChanged, true);
            this.eventAggregator.GetEvent<GroupSelectedEvent>().Subscribe(ContentSelectionChanged, true);

            this.AddServerCommand = new DelegateCommand<object>(this.OnAddServer);
            this.RemoveServerCommand = new DelegateCommand<object>(this.OnRemoveServer);
            this.AddUserCommand = new DelegateCommand<bool?>(this.OnAddUser);
            this.AddLibraryCommand = new DelegateCommand<object>(this.OnAddLibrary);
            this.RemoveLibraryCommand = new DelegateCommand<object>(this.OnRemoveLibrary);
            this.AddSetCommand = new DelegateCommand<bool?>(this.OnAddSet);
            this.AddGroupCommand = new DelegateCommand<bool?>(this.OnAddGroup);
            // Save and Revert can always run. They only publish the selected entity and leave the
            // actual work to the event subscribers.
            this.SaveCommand = new DelegateCommand<object>((param) => { Save(); }, (param) => { return true; });
            this.RevertCommand = new DelegateCommand<object>((param) => { Revert(); }, (param) => { return true; });

            // Order matters here: SourceSelected treats the first two entries as permanent and
            // trims everything after them.
            this.ToolbarItems.Add(new ServersToolbarItem());
            this.ToolbarItems.Add(new SaveRevertToolbarItem());
        }
        #endregion

        #region -- Private Methods --
        private void SourceSelected(object source)
        {
            // Any payload that is not a SourceListItem, including null, is ignored, so the toolbar
            // and the stored context stay as they were.
            if (!(source is SourceListItem))
            {
                return;
            }

            SourceListItem item = source as SourceListItem;
            context = item.DataContext;

            // Removes from the end down to index 2 so the remaining indices stay valid while
            // deleting. For example, with three items only index 2 is removed, which leaves the
            // two fixed items.
            for (int index = this.ToolbarItems.Count - 1; index >= 2; index--)
            {
                this.ToolbarItems.RemoveAt(index);
            }

            // Exactly one type-specific item is added for each of these four source types. Any
            // other type leaves only the two fixed items.
            if (item.Type == SourceListItemType.UserSettings)
            {
                this.ToolbarItems.Add(new UsersToolbarItem());
            }
            else if (item.Type == SourceListItemType.Group)
            {
                this.ToolbarItems.Add(new GroupsToolbarItem());
            }
            else if (item.Type == SourceListItemType.Set)
            {
                this.ToolbarItems.Add(new SetsToolbarItem());
            }
            else if (item.Type == SourceListItemType.Library)
            {
                this.ToolbarItems.Add(new LibrariesToolbarItem());
            }
        }

        private void OnAddServer(object model)
        {
            this.eventAggregator.GetEvent<SourceAddEvent>().Publish(null);
        }

        private void OnRemoveServer(object model)
        {
            this.eventAggregator.GetEvent<SourceRemoveEvent>().Publish(null);
        }

        private void OnAddUser(bool? add)
        {
            // The nullable flag from the command parameter is forwarded as a plain bool to the
            // AddUserEvent subscribers.
            this.eventAggregator.GetEvent<AddUserEvent>().Publish(add.Value);
        }

        private void OnAddLibrary(object model)
        {
            // Unlike the other add commands, this one hands subscribers the context of the
            // currently selected source rather than a flag or null.
            this.eventAggregator.GetEvent<AddLibraryEvent>().Publish(context);
        }

        private void OnRemoveLibrary(object model)
        {
            this.eventAggregator.GetEvent<RemoveLibraryEvent>().Publish(null);
        }

        private void OnAddSet(bool? add)
        {
            this.eventAggregator.GetEvent<AddSetEvent>().Publish(add.Value);
        }

        private void OnAddGroup(bool? add)
        {
            this.eventAggregator.GetEvent<AddGroupEvent>().Publish(add.Value);
        }

        private void ContentSelectionChanged(DataContextInterfaces.IEntity selection)
        {
            this.ContentSelectedItem = selection;
        }

        private void Save()
        {
            this.eventAggregator.GetEvent<SaveEvent>().Publish(ContentSelectedItem);
        }

        private void Revert()
        {
            this.eventAggregator.GetEvent<RevertEvent>().Publish(ContentSelectedItem);
        }
        #endregion
    }
}
