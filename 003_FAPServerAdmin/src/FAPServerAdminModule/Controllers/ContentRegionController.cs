/*
 * Drives the main content area from selection events. A selected server gets one reused server
 * content view. A selected users, groups, sets or libraries source gets a fresh list view, bound
 * through the region context. AddLibrary either opens the client library list in the child window
 * region or creates a library at once, depending on the kind of data context. All three
 * subscriptions run on the publisher's thread and keep strong references, so the controller keeps
 * receiving events once it is constructed.
 */
namespace FAPServerAdminModule.Controllers
{
    using System;
    using System.Linq;
    using Microsoft.Practices.Prism.PubSubEvents;
    using Microsoft.Practices.Unity;
    using Events;
    using Services;
    using cayenne.fapserver;
    using FAPServerAdmin.Common.Models;
    using Microsoft.Practices.Prism.Regions;
    using Views;
    using DataContextInterfaces;
    using FAPServerAdmin.Common.ViewModels;
    using ViewModels;

    public class ContentRegionController
    {
        private readonly IUnityContainer container;
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;
        private readonly IServerDataService dataService;

        /// <summary>
        /// Every dependency is checked before any field is set, so a null argument throws
        /// ArgumentNullException and no subscription is made.
        /// </summary>
        public ContentRegionController(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, IServerDataService dataService)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            if (regionManager == null)
                throw new ArgumentNullException("regionManager");

            if (eventAggregator == null)
                throw new ArgumentNullException("eventAggregator");

            if (dataService == null)
                throw new ArgumentNullException("dataService");

            this.container = container;
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            this.dataService = dataService;

            // Subscribing comes after the fields are assigned, so no handler can run against an
            // unset field; PublisherThread runs each handler synchronously on the publishing
            // thread.
            this.eventAggregator.GetEvent<SourceSelectedEvent>().Subscribe(SourceSelected, ThreadOption.PublisherThread, true);
            this.eventAggregator.GetEvent<SourceAddEvent>().Subscribe(SourceAdd, ThreadOption.PublisherThread, true);
            this.eventAggregator.GetEvent<AddLibraryEvent>().Subscribe(AddLibrary,ThreadOption.PublisherThread, true);
        }

        /// <summary>
        /// Called when a source item is selected to view content
        /// </summary>
        /// <param name="source"></param>
        public void SourceSelected(object source)
        {
            // Show the source item contents
            if (source is Server)
            {
                ServerSelected(source as Server);
            }
            else if (source is SourceListItem)
            {
                SourceListItem sourceItem = source as SourceListItem;
                // Each of the four listed item types passes its data context to its own handler;
                // any other type value, or a source that is neither Server nor SourceListItem
                // (null included), changes nothing.
                switch (sourceItem.Type)
                {
                    case SourceListItemType.Users:
                        this.UsersSelected(sourceItem.DataContext);
                        break;
                    case SourceListItemType.Groups:
                        this.GroupsSelected(sourceItem.DataContext);
                        break;
                    case SourceListItemType.Sets:
                        this.SetsSelected(sourceItem.DataContext);
                        break;
                    case SourceListItemType.Libraries:
                        this.LibrariesSelected(sourceItem.DataContext);
                        break;
                }
            }
        }

        /// <summary>
        /// Called when a source item add has been clicked
        /// </summary>
        /// <param name="source"></param>
        public void SourceAdd(object source)
        {
        }

        /// <summary>
        /// Called when a server is selected
        /// </summary>
        /// <param name="server"></param>
        private void ServerSelected(Server server)
        {
            // Set the selected server
            if (server != null)
            {
                // Clearing the inspector first keeps an inspector view for an earlier user, group,
                // set, library or font selection from staying active beside the server content.
                IRegion inspectorRegion = this.regionManager.Regions[RegionNames.InspectorRegion];
                if (inspectorRegion != null)
                {
                    // ToList takes a snapshot because Deactivate changes ActiveViews, and changing
                    // a collection while enumerating it directly throws.
                    foreach (object view in inspectorRegion.ActiveViews.ToList())
                    {
                        inspectorRegion.Deactivate(view);
                    }
                }

                // Activate the View
                IRegion contentRegion = regionManager.Regions[RegionNames.ContentRegion];
                if (contentRegion != null)
                {
                    // The server view is looked up by the name it was added under and reused, so
                    // repeated server selections share one view and one view model.
                    ServerContentView view = contentRegion.GetView("ServerContentView") as ServerContentView;
                    if (view == null)
                    {
                        view = this.container.Resolve<ServerContentView>();
                        contentRegion.Add(view, "ServerContentView");
                    }

                    contentRegion.Activate(view);
                    // The server is handed over after activation; if the view's DataContext is not
                    // a ServerContentViewModel, the view is shown without a server.
                    ServerContentViewModel viewModel = view.DataContext as ServerContentViewModel;
                    if(viewModel!=null)
                        viewModel.Server = server;
                }
            }
        }

        /// <summary>
        /// Called when the Users source is selected
        /// </summary>
        /// <param name="context"></param>
        private void UsersSelected(IDataContext context)
        {
            // Activate the View
            IRegion region = this.regionManager.Regions[RegionNames.ContentRegion];
            if (region != null)
            {
                // Context is set before the view is added, so the new list view receives this data
                // context as its region context.
                region.Context = context;
                // The name joins the list kind and the context's display name: a context named
                // "Main" gives "UserListView_Main".
                string viewName = string.Format("UserListView_{0}", context.DisplayName);
                // A new view is resolved on every call instead of being looked up by name, unlike
                // the server view.
                UserListView userView = this.container.Resolve<UserListView>();
                region.Add(userView, viewName);
                region.Activate(userView);
            }
        }

        /// <summary>
        /// Called when the Groups source is selected
        /// </summary>
        /// <param name="context"></param>
        private void GroupsSelected(IDataContext context)
        {
            // Activate the View
            IRegion region = this.regionManager.Regions[RegionNames.ContentRegion];
            if (region != null)
            {
                // Same sequence as the users handler, with the "GroupListView_" prefix and a group
                // list view.
                region.Context = context;
                string viewName = string.Format("GroupListView_{0}", context.DisplayName);
                GroupListView groupView = this.container.Resolve<GroupListView>();
                region.Add(groupView, viewName);
                region.Activate(groupView);
            }
        }

        /// <summary>
        /// Called when the Sets source is selected
        /// </summary>
        /// <param name="context"></param>
        private void SetsSelected(IDataContext context)
        {
            // Activate the View
            IRegion region = this.regionManager.Regions[RegionNames.ContentRegion];
            if (region != null)
            {
                // Same sequence as the users handler, with the "SetListView_" prefix and a set
                // list view.
                region.Context = context;
                string viewName = string.Format("SetListView_{0}", context.DisplayName);
                SetListView setView = this.container.Resolve<SetListView>();
                region.Add(setView, viewName);
                region.Activate(setView);
            }
        }

        /// <summary>
        /// Called when the Libraries source is selected
        /// </summary>
        /// <param name="context"></param>
        private void LibrariesSelected(IDataContext context)
        {
            // Activate the View
            IRegion region = this.regionManager.Regions[RegionNames.ContentRegion];
            if (region != null)
            {
                // Same sequence as the users handler, with the "LibraryListView_" prefix and a
                // library list view.
                region.Context = context;
                string viewName = string.Format("LibraryListView_{0}", context.DisplayName);
                LibraryListView libraryView = this.container.Resolve<LibraryListView>();
                region.Add(libraryView, viewName);
                region.Activate(libraryView);
            }
        }

        private void AddLibrary(IDataContext context)
        {
            // An FAServerDataContext gets a library list in a child window; any other context
            // creates the library straight away.
            if (context is FAServerDataContext)
            {

                IRegion childWindowRegion = this.regionManager.Regions[RegionNames.ChildWindowRegion];
                if (childWindowRegion != null)
                {
                    // ToList takes a snapshot, since each pass deactivates and removes a view from
                    // the collection being read.
                    foreach (object childView in childWindowRegion.ActiveViews.ToList())
                    {
                        childWindowRegion.Deactivate(childView);
                        childWindowRegion.Remove(childView);
                    }
                    // A client library view that was registered but not active survives the loop
                    // above, so it is removed here before a fresh one is resolved.
                    ClientLibraryListView clientLibraryView = childWindowRegion.GetView("ClientLibraryListView") as ClientLibraryListView;
                    if (clientLibraryView != null)
                    {
                        childWindowRegion.Remove(clientLibraryView);
                    }
                    clientLibraryView = this.container.Resolve<ClientLibraryListView>();
                    childWindowRegion.Add(clientLibraryView, "ClientLibraryListView");

                    childWindowRegion.Activate(clientLibraryView);
                }
            }
            else
            {
                // The created library is published to UploadLibraryCompleteEvent subscribers as
                // returned, null included.
                var library = context.CreateLibrary();
                eventAggregator.GetEvent<UploadLibraryCompleteEvent>().Publish(library);
            }
        }

    }
}
