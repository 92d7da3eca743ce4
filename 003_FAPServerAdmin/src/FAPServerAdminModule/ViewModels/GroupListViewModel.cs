/*
 * Supplies the sorted list of groups and keeps the selected one fully loaded. Activate fetches all
 * groups in the background, wraps them in a Groups model, hooks the current-item change and
 * announces the initial selection. Each later selection change reloads that group by Gid off the
 * UI thread, swaps the fresh copy into the list and publishes GroupSelectedEvent; the change
 * handler is unhooked meanwhile. AddGroupEvent creates or deletes a group depending on its flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using DataContextInterfaces;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Utilities;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Models;
using FAPServerAdminModule.Services;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using cayenne.fapserver;
using log4net;
using System.ComponentModel;

namespace FAPServerAdminModule.ViewModels
{
    public class GroupListViewModel : ContentViewModel<IGroup>
    {
        private readonly IGroupDataService dataService;

        [CLSCompliant(false)]
        public GroupListViewModel(IRegionManager regionManager, IGroupDataService dataService, IEventAggregator eventAggregator)
            : base(regionManager, eventAggregator)
        {
            this.dataService = dataService;
        }

        #region Protected

        protected override void Connect()
        {
            base.Connect();
            // Collection is replaced on every Activate, so Connect is called after the new view is
            // assigned and hooks only that view.
            Collection.CurrentChanged += Collection_CurrentChanged;
        }

        protected override void Disconnect()
        {
            base.Disconnect();
            Collection.CurrentChanged -= Collection_CurrentChanged;
        }

        protected override void Activate()
        {
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Groups...");
            var load = Task<List<IGroup>>.Factory.StartNew(() =>
            {
                // Reading the first group's child collections here means any work their getters do
                // runs on the worker thread rather than the UI thread.
                var groups = context.GetGroups();
                if (groups.Count > 0)
                {
                    var group = groups[0];
                    var sets = group.Sets;
                    var users = group.Users;
                    var libraries = group.Libraries;
                    var permissions = group.Permissions;
                }

                return groups;
            });

            load.ContinueWith(task =>
            {
                FapProgressBar.Instance.HideProgressBar();
                Collection = CollectionViewSource.GetDefaultView(new Groups(task.Result));
                Collection.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));

                // The AddGroupEvent subscription follows, so OnAdd runs only once Collection is
                // set.
                Connect();

                eventAggregator.GetEvent<AddGroupEvent>().Subscribe(OnAdd, true);

                // The current item of the fresh view becomes the first selection shown; it is null
                // for an empty list.
                eventAggregator.GetEvent<GroupSelectedEvent>().Publish(Collection.CurrentItem as IEntity);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        protected override void Deactivate()
        {
            base.Deactivate();
            eventAggregator.GetEvent<AddGroupEvent>().Unsubscribe(OnAdd);
        }
        #endregion
        #region Private
        void Collection_CurrentChanged(object sender, EventArgs args)
        {
            if (Collection.CurrentItem != null)
            {
                // Unhooked while the load runs and while the item is swapped, so the replacement
                // and refresh below do not re-enter this handler.
                Disconnect();

                var group = Collection.CurrentItem as IGroup;
                 
                FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Group:  " + group.DisplayName);
                var load = Task<IGroup>.Factory.StartNew(() =>
                                                            {
                                                                group = context.GetGroup(group.Gid);

                                                                // Touch the children
                                                                var sets = group.Sets;
                                                                var users = group.Users;
                                                                var libraries = group.Libraries;
                                                                var permissions = group.Permissions;
                                                                return group;
                                                            });

                load.ContinueWith(task => 
                { 
                    FapProgressBar.Instance.HideProgressBar();
                    if (task.IsFaulted)
                    {
                        // On failure the handler is re-hooked and no selection is published, so
                        // the list keeps its earlier object for this group.
                        Connect();
                        return;
                    }

                    var groupModel = Collection.SourceCollection as Groups;
                    // Single throws unless exactly one entry has the loaded Gid. The loaded group
                    // then takes that entry's index.
                    var existing = groupModel.Single(g => g.Gid == task.Result.Gid);
                    int index = groupModel.IndexOf(existing);
                    // Assigned from the captured variable, which the background lambda set to the
                    // same object it returned.
                    groupModel[index] = group;
                    Collection.Refresh();

                    Connect();
                    eventAggregator.GetEvent<GroupSelectedEvent>().Publish(task.Result as IEntity);
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private void OnAdd(bool add)
        {
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
            var groups = Collection.SourceCollection as Groups;

            if (add)
            {
                // The new group is saved at once and then made current, which fires the change
                // handler, so it is loaded and published like any other selection.
                IGroup item = context.CreateGroup();
                context.UpdateObject(item);
                groups.Add(item);
                Collection.MoveCurrentTo(item);
            }
            else
            {
                (Collection.CurrentItem as IEntity).IsDirty = false;
                // The current item is deleted from the data context first and then removed from
                // the list model.
                context.DeleteObject(Collection.CurrentItem as IEntity);
                groups.Remove(Collection.CurrentItem as IGroup);
            }
            Mouse.OverrideCursor = null;
        }
        #endregion
        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
