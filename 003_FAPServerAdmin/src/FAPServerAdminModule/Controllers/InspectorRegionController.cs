/*
 * Fills the inspector pane when a user, group, set, library or list of fonts is selected. Each
 * handler follows the same path. It finds the region's view by a fixed name, and it resolves and
 * adds the view from the Unity container only when none is found. It then activates the view and
 * passes the selection to the view's view model. Because views are found by name, each kind keeps
 * one view and one view model for the life of the region, and a new selection replaces the
 * previous one.
 */
using System;
using cayenne.fapserver;
using DataContextInterfaces;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.ViewModels;
using FAPServerAdminModule.Views;
using Lib = FAPLibrarian;

namespace FAPServerAdminModule.Controllers
{
    using System.Collections.Generic;
    
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;
    using Services;
    using Microsoft.Practices.Prism.Regions;
    using log4net;
    using System.Windows;

    public class InspectorRegionController
    {
        private readonly IUnityContainer container;
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;
        private readonly IServerDataService dataService;

        /// <summary>
        /// Null dependencies throw ArgumentNullException before any field is set or any event is
        /// subscribed.
        /// </summary>
        public InspectorRegionController(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, IServerDataService dataService)
        {
            if (container == null)
                throw new ArgumentNullException(nameof(container));

            if (regionManager == null)
                throw new ArgumentNullException(nameof(regionManager));

            if (eventAggregator == null)
                throw new ArgumentNullException(nameof(eventAggregator));

            if (dataService == null)
                throw new ArgumentNullException(nameof(dataService));

            this.container = container;
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.dataService = dataService;

            // Events to respond to
            this.eventAggregator.GetEvent<UserSelectedEvent>().Subscribe(UserSelected, ThreadOption.PublisherThread, true);
            this.eventAggregator.GetEvent<GroupSelectedEvent>().Subscribe(GroupSelected, ThreadOption.PublisherThread, true);
            this.eventAggregator.GetEvent<LibrarySelectedEvent>().Subscribe(LibrarySelected, ThreadOption.PublisherThread, true);
            this.eventAggregator.GetEvent<SetSelectedEvent>().Subscribe(SetSelected, ThreadOption.PublisherThread, true);
            // FontSelectedEvent carries a list, so FontsSelected takes IList<IFont> rather than a
            // single IEntity like the other four handlers.
            this.eventAggregator.GetEvent<FontSelectedEvent>().Subscribe(FontsSelected, ThreadOption.PublisherThread, true);
        }

        /// <summary>
        /// Called when a user is selected
        /// </summary>
        /// <param name="user"></param>
        private void UserSelected(IEntity user)
        {
            IRegion region = this.regionManager.Regions[RegionNames.InspectorRegion];
            if (region != null)
            {
                // Create the layout view for the Inspector Pane if it isn't already there
                UserInspectorView userView = region.GetView("UserInspectorView") as UserInspectorView;
                if (userView == null)
                {
                    userView = this.container.Resolve<UserInspectorView>();
                    region.Add(userView, "UserInspectorView");
                    // Activation happens on both branches, so a view that was deactivated, for
                    // example by ContentRegionController when a server was selected, becomes
                    // active again.
                    region.Activate(userView);
                }
                else
                {
                    region.Activate(userView);
                }

                // Set the user in the viewmodel
                UserInspectorViewModel viewModel = userView.DataContext as UserInspectorViewModel;
                if (viewModel != null)
                {
                    // The as-cast gives the view model null when the entity is not an FAUser.
                    viewModel.User = user as FAUser;
                }
            }
        }

        /// <summary>
        /// Called when a group is selected
        /// </summary>
        /// <param name="group"></param>
        private void GroupSelected(IEntity group)
        {
            IRegion region = this.regionManager.Regions[RegionNames.InspectorRegion];
            if (region != null)
            {
                // Create the layout view for the Inspector Pane if it isn't already there
                GroupInspectorView groupView = region.GetView("GroupInspectorView") as GroupInspectorView;
                if (groupView == null)
                {
                    groupView = this.container.Resolve<GroupInspectorView>();
                    region.Add(groupView, "GroupInspectorView");
                    region.Activate(groupView);
                }
                else
                {
                    region.Activate(groupView);
                }

                // Set the group in the viewmodel
                GroupInspectorViewModel viewModel = groupView.DataContext as GroupInspectorViewModel;
                if (viewModel != null)
                {
                    // Any IEntity that is not an IGroup reaches the view model as null.
                    viewModel.Group = group as IGroup;
                }

                // A group whose display name is exactly "Unknown" resets the tab control to its
                // first tab; this runs even when the view model cast failed, and a null group
                // skips it.
                if ((group != null) && (group.DisplayName == "Unknown"))
                {
                    // GroupTabControl is reached directly on the view, so this step depends on
                    // that named control existing in GroupInspectorView.
                    groupView.GroupTabControl.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Called when a set is selected
        /// </summary>
        /// <param name="set"></param>
        private void SetSelected(IEntity set)
        {
            IRegion region = this.regionManager.Regions[RegionNames.InspectorRegion];
            if (region != null)
            {
                // Create the layout view for the Inspector Pane if it isn't already there
                SetInspectorView setView = region.GetView("SetInspectorView") as SetInspectorView;
                if (setView == null)
                {
                    setView = this.container.Resolve<SetInspectorView>();
                    region.Add(setView, "SetInspectorView");
                    region.Activate(setView);
                }
                else
                {
                    region.Activate(setView);
                }                

                // Set the set in the viewmodel
                SetInspectorViewModel viewModel = setView.DataContext as SetInspectorViewModel;
                if (viewModel != null)
                {
                    // Same get-or-create pattern as for users; a non-ISet entity gives the view
                    // model null.
                    viewModel.Set = set as ISet;
                }
            }
        }

        /// <summary>
        /// Called when a library is selected
        /// </summary>
        /// <param name="library"></param>
        private void LibrarySelected(IEntity library)
        {
            var inspectorRegion = regionManager.Regions[RegionNames.InspectorRegion];
            if (inspectorRegion != null)
            {
                var libraryView = inspectorRegion.GetView("LibraryInspectorView") as LibraryInspectorView;
                if (libraryView == null)
                {
                    libraryView = container.Resolve<LibraryInspectorView>();
                    inspectorRegion.Add(libraryView, "LibraryInspectorView");
                    inspectorRegion.Activate(libraryView);
                }
                else
                {
                    inspectorRegion.Activate(libraryView);
                }

                var libraryInspectorViewModel = libraryView.DataContext as LibraryInspectorViewModel;
                // If DataContext is not a LibraryInspectorViewModel, the library is never passed
                // on, though the view is still active.
                if (libraryInspectorViewModel != null)
                    libraryInspectorViewModel.Library = library as ILibrary;
            }
        }
        
        /// <summary>
        /// Called when fonts are selected
        /// </summary>
        /// <param name="fonts"></param>
        private void FontsSelected(IList<IFont> fonts)
        {
            var inspectorRegion = regionManager.Regions[RegionNames.InspectorRegion];
            if (inspectorRegion != null)
            {
                // Fonts arrive as one list, so a single inspector view covers the whole selection;
                // the list object, empty or not, is assigned to the view model's Fonts property.
                var fontView = inspectorRegion.GetView("FontInspectorView") as FontInspectorView;
                if (fontView == null)
                {
                    fontView = container.Resolve<FontInspectorView>();
                    inspectorRegion.Add(fontView, "FontInspectorView");
                    inspectorRegion.Activate(fontView);
                }
                else
                {
                    inspectorRegion.Activate(fontView);
                }
                var fontInspectorViewModel = fontView.DataContext as FontInspectorViewModel;
                if (fontInspectorViewModel != null)
                    fontInspectorViewModel.Fonts = fonts;
            }
        }

    }
}
