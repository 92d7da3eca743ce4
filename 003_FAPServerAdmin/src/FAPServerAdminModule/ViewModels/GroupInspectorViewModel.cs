/*
 * Coordinates edits to the group being inspected and saves it. While active, it listens for
 * requests from the group tabs. Add requests open a chooser view in the child window region, and
 * remove requests take an item off the group at once. The chooser's ClosePopupEvent carries the
 * picked items, which are added according to their list type. Every edit sets the group's IsDirty
 * flag, and a save request pushes the group through its own data context and clears the flag.
 * Group must be set before any of these events fire.
 */
using System.Collections.Generic;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using DataContextInterfaces;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.PubSubEvents;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using FAPServerAdminModule.Views;
using FAPServerAdmin.Common;
using cayenne.fapserver;
using log4net;

namespace FAPServerAdminModule.ViewModels
{
    public class GroupInspectorViewModel : ViewModel
    {
        private IGroup group;
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;

        public IGroup Group
        {
            get { return group; }

            set 
            { 
                group = value;
                NotifyPropertyChanged("Group");
            }
        }
        public GroupInspectorViewModel(IRegionManager regionManager,IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
        }

        #region Protected
        protected override void Activate()
        {
            // Subscribing with keepSubscriberReferenceAlive true makes the aggregator hold strong
            // references. Deactivate therefore unsubscribes each handler; without that, this
            // instance would keep receiving events after it leaves the screen.
            eventAggregator.GetEvent<ClosePopupEvent>().Subscribe(ClosePopup, true);
            eventAggregator.GetEvent<SaveEvent>().Subscribe(OnSave, true);
            eventAggregator.GetEvent<RemoveUserFromGroupEvent>().Subscribe(OnRemoveUserFromGroup, true);
            eventAggregator.GetEvent<AddUsersToGroupEvent>().Subscribe(OnAddUserToGroup, true);
            eventAggregator.GetEvent<AddSetsToGroupEvent>().Subscribe(OnAddSetsToGroup, true);
            eventAggregator.GetEvent<RemoveSetFromGroupEvent>().Subscribe(OnRemoveSetFromGroup, true);
            eventAggregator.GetEvent<AddLibrariesToGroupEvent>().Subscribe(OnAddLibrariesToGroup, true);
            eventAggregator.GetEvent<RemoveLibraryFromGroupEvent>().Subscribe(OnRemoveLibraryFromGroup, true);
        }

        protected override void Deactivate()
        {
            eventAggregator.GetEvent<ClosePopupEvent>().Unsubscribe(ClosePopup);
            eventAggregator.GetEvent<SaveEvent>().Unsubscribe(OnSave);
            eventAggregator.GetEvent<RemoveUserFromGroupEvent>().Unsubscribe(OnRemoveUserFromGroup);
            eventAggregator.GetEvent<AddUsersToGroupEvent>().Unsubscribe(OnAddUserToGroup);
            eventAggregator.GetEvent<AddSetsToGroupEvent>().Unsubscribe(OnAddSetsToGroup);
            eventAggregator.GetEvent<RemoveSetFromGroupEvent>().Unsubscribe(OnRemoveSetFromGroup);
            eventAggregator.GetEvent<AddLibrariesToGroupEvent>().Unsubscribe(OnAddLibrariesToGroup);
            eventAggregator.GetEvent<RemoveLibraryFromGroupEvent>().Unsubscribe(OnRemoveLibraryFromGroup);
            // The group is dropped only after every handler has been unsubscribed.
            group = null;
        }
        /// <summary>
        /// The group argument is not used; the chooser's own selection arrives later through
        /// ClosePopup.
        /// </summary>
        private void OnAddLibrariesToGroup(IGroup group)
        {
            Mouse.OverrideCursor = Cursors.Wait;

            var region = regionManager.Regions[RegionNames.ChildWindowRegion];
            var view = region.GetView("LibraryChooserListView");

            // An earlier chooser registered under the same name is removed first, so a fresh
            // instance from the service locator replaces it and the name stays unique in the
            // region.
            if (view != null)
                region.Remove(view);

            view = ServiceLocator.Current.GetInstance<LibraryChooserListView>();
            region.Add(view, "LibraryChooserListView");
            region.Activate(view);
            Mouse.OverrideCursor = null;
        }
        private void OnRemoveLibraryFromGroup(ILibrary library)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // Removal acts on the current group at once; the change is sent through the data
            // context only when a save request arrives.
            Group.RemoveFromLibraries(library);
            Group.IsDirty = true;
            Mouse.OverrideCursor = null;
        }
        private void OnAddUserToGroup(FAGroup group)
        {
            Mouse.OverrideCursor = Cursors.Wait;

            var region = regionManager.Regions[RegionNames.ChildWindowRegion];
            var view = region.GetView("UsersChooserListView");

            if (view != null)
                region.Remove(view);

            view = ServiceLocator.Current.GetInstance<UserChooserListView>();
            // This registration name differs from the view type's name. The lookup above uses the
            // same name, which is what lets an old view be found and removed.
            region.Add(view, "UsersChooserListView");
            region.Activate(view);
            Mouse.OverrideCursor = null;
        }

        private void OnRemoveUserFromGroup(IUser user)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            Group.RemoveFromUsers(user);
            Group.IsDirty = true;
            Mouse.OverrideCursor = null;
        }

        private void OnAddSetsToGroup(IGroup group)
        {
            Mouse.OverrideCursor = Cursors.Wait;

            var region = regionManager.Regions[RegionNames.ChildWindowRegion];
            var view = region.GetView("SetChooserListView");

            if (view != null)
                region.Remove(view);

            view = ServiceLocator.Current.GetInstance<SetChooserListView>();
            region.Add(view, "SetChooserListView");
            region.Activate(view);
            Mouse.OverrideCursor = null;
        }

        private void OnRemoveSetFromGroup(FASet set)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            Group.RemoveFromSets(set);
            Group.IsDirty = true;
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// The payload's runtime type picks the branch: a List&lt;FAUser&gt; adds users, a
        /// List&lt;FASet&gt; adds sets and a List&lt;FALibrary&gt; adds libraries. Any other
        /// payload, null included, adds nothing but still marks the group dirty.
        /// </summary>
        private void ClosePopup(object sender)
        {
                if (sender is List<FAUser>)
                {
                    var users = sender as List<FAUser>;
                    foreach (var user in users)
                    {
                        Group.AddToUsers(user);
                    }
                }
                else if (sender is List<FASet>)
                {
                    var sets = sender as List<FASet>;
                    foreach (var set in sets)
                    {
                        Group.AddToSets(set);
                    }
                }
                else if (sender is List<FALibrary>)
                {
                    var libraries = sender as List<FALibrary>;
                    foreach (var library in libraries)
                    {
                        Group.AddToLibraries(library);
                    }
                }
                Group.IsDirty = true;
        }

        private void OnSave(object empty)
        {
            // The group is saved through the data context it belongs to, not one taken from a
            // region. If that context is not an FAServerDataContext, the cast yields null.
            var context = Group.DataContext as FAServerDataContext;
            Mouse.OverrideCursor = Cursors.Wait;
            context.UpdateObject(Group);
            // The flag is cleared only after UpdateObject returns, so an update that throws leaves
            // the group marked dirty.
            Group.IsDirty = false;
            Mouse.OverrideCursor = null;
        }
        #endregion

    }
}
