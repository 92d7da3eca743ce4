/*
 * Shows the list of all libraries and keeps the selected one fully loaded. Activate fetches the
 * libraries on a worker thread under an indeterminate progress bar. Back on the UI thread, it
 * wraps them in a sorted view, hooks selection changes, subscribes to removal and upload-complete
 * events, and publishes LibrarySelectedEvent for the current item. Each selection change reloads
 * that library by Gid in the background, swaps the fresh object into the source collection and
 * publishes it as selected. Removal deletes the current library through the context; a finished
 * upload adds the new library and makes it current.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Dialogs;
using FAPServerAdmin.Common.ViewModels;
using cayenne.fapserver;
using log4net;
using FAPServerAdminModule.Commands;
using FAPServerAdminModule.Constants;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Interfaces;
using FAPServerAdminModule.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Data;
using cayenne;
using DataContextInterfaces;

namespace FAPServerAdminModule.ViewModels
{
    public class LibraryListViewModel : ContentViewModel<DataContextInterfaces.ILibrary>
    {
        public LibraryListViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
            : base(regionManager, eventAggregator)
        {
        }

        protected override void Connect()
        {
            base.Connect();
            Collection.CurrentChanged += new EventHandler(Collection_CurrentChanged);
        }

        protected override void Disconnect()
        {
            base.Disconnect();
            // A new delegate for the same method and target compares equal to the one added in
            // Connect, so this removes that handler.
            Collection.CurrentChanged -= new EventHandler(Collection_CurrentChanged);
        }

        protected override void Activate()
        {
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Libraries...");
            var task = Task<System.Collections.Generic.List<DataContextInterfaces.ILibrary>>.Factory.StartNew(() =>
            {
                var list = context.GetLibraries();
                // An empty list skips this step and still yields an empty, sorted collection.
                if (list.Count > 0)
                {
                    var firstLibrary = list[0];
                    // Reading Fonts, Groups and FontLicenses here means any loading those getters
                    // perform happens on the worker thread rather than on the UI thread.
                    var fonts = firstLibrary.Fonts;
                    var groups = firstLibrary.Groups;
                    var licences = firstLibrary.FontLicenses;
                }
                return list;
            });
            // FromCurrentSynchronizationContext is evaluated in Activate, so the continuation that
            // builds the view and touches the progress bar runs on the calling UI thread.
            task.ContinueWith(
                (task1) =>
                {
                    FapProgressBar.Instance.HideProgressBar();
                    // Collection is replaced on each activation, and Connect runs only afterwards
                    // because it hooks CurrentChanged on this new view.
                    Collection = System.Windows.Data.CollectionViewSource.GetDefaultView(new Libraries(task1.Result));
                    Collection.SortDescriptions.Add(new System.ComponentModel.SortDescription("DisplayName", System.ComponentModel.ListSortDirection.Ascending));
                    this.Connect();
                    eventAggregator.GetEvent<RemoveLibraryEvent>().Subscribe(this.OnRemove, true);
                    // Without the keep-alive flag, this subscription holds only a weak reference
                    // to the view model.
                    eventAggregator.GetEvent<UploadLibraryCompleteEvent>().Subscribe(this.OnUploadComplete);
                    // CurrentItem is published as it stands after sorting, which is null when the
                    // list is empty.
                    eventAggregator.GetEvent<LibrarySelectedEvent>().Publish(Collection.CurrentItem as IEntity);
                },
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        protected override void Deactivate()
        {
            base.Deactivate();
            eventAggregator.GetEvent<RemoveLibraryEvent>().Unsubscribe(this.OnRemove);
            eventAggregator.GetEvent<UploadLibraryCompleteEvent>().Unsubscribe(this.OnUploadComplete);
        }

        void Collection_CurrentChanged(object sender, EventArgs args)
        {
            // A move to no current item, as when the list becomes empty, does nothing.
            if (Collection.CurrentItem != null)
            {
                // Unhooking first stops the item swap and Refresh below from re-entering this
                // handler; both the faulted and the normal path hook it back up.
                Disconnect();
                var library = (Collection.CurrentItem as DataContextInterfaces.ILibrary);
                FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Libraries...");
                var backTask = Task<DataContextInterfaces.ILibrary>.Factory.StartNew(() =>
                                                   {
                                                       // The captured library variable is overwritten with
                                                       // the fetched object, so the continuation looks up
                                                       // and publishes the reloaded instance.
                                                       library = context.GetLibrary(library.Gid);
                                                       var fonts = library.Fonts;
                                                       var groups = library.Groups;
                                                       var licences = library.FontLicenses;
                                                       return library;
                                                   });
                backTask.ContinueWith(
                    (task) =>
                    {
                        FapProgressBar.Instance.HideProgressBar();
                        // On failure, the old instance stays in the list and no selection event is
                        // published.
                        if (task.IsFaulted)
                        {
                            Connect();
                            return;
                        }
                        var collection = Collection.SourceCollection as Libraries;
                        // Single finds the entry by Gid and throws unless exactly one matches;
                        // assigning by index swaps the object in place, so the list keeps its
                        // order.
                        var found = collection.Single(g => { return g.Gid == library.Gid; });
                        var index = collection.IndexOf(found);
                        collection[index] = library;
                        Collection.Refresh();
                        Connect();
                        eventAggregator.GetEvent<LibrarySelectedEvent>().Publish(task.Result as IEntity);
                    },
                   System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private void OnRemove(object empty)
        {
            // The current item is what gets deleted, whatever the event payload was.
            var collection = Collection.SourceCollection as Libraries;
            (Collection.CurrentItem as IEntity).IsDirty = false;
            context.DeleteObject(Collection.CurrentItem as IEntity);

            collection.Remove(Collection.CurrentItem as DataContextInterfaces.ILibrary);
        }

        private void OnUploadComplete(ILibrary library)
        {
            var collection = Collection.SourceCollection as Libraries;
            // The uploaded library is attached to this view model's context before being listed,
            // and MoveCurrentTo then runs the reload and selection path in
            // Collection_CurrentChanged.
            context.AssignContext(library);
            collection.Add(library); 
            Collection.MoveCurrentTo(library);
        }


        protected static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
