/*
 * Edits a single user in response to events: it opens a group chooser, applies groups picked in
 * the popup, removes groups and saves through the user's data context. Handlers are subscribed in
 * Activate and removed in Deactivate, which also drops the current user. Edits set IsDirty and a
 * save clears it.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Input;
  using cayenne.fapserver;
  using FAPServerAdmin.Common.ViewModels;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Microsoft.Practices.ServiceLocation;
  using Events;
  using Models;
  using Views;

  public class UserInspectorViewModel : ViewModel {
    private FAUser user;
    private readonly IRegionManager regionManager;
    private readonly IEventAggregator eventAggregator;

    [CLSCompliant(false)]
    public FAUser User {
      get { return this.user; }
      set {
        this.user = value;
        NotifyPropertyChanged("User");
      }
    }

    public UserInspectorViewModel(IRegionManager regionManager, IEventAggregator eventAggregator) {
      this.regionManager = regionManager;
      this.eventAggregator = eventAggregator;
    }

    protected override void Activate() {
      // False keeps only a weak reference to the handler, unlike SaveEvent below, which is held
      // strongly.
      this.eventAggregator.GetEvent<AddGroupsToUserEvent>().Subscribe(this.OnAddGroupsToUser, false);
      this.eventAggregator.GetEvent<RemoveGroupFromUserEvent>().Subscribe(this.OnRemoveGroupFromUser, false);
      this.eventAggregator.GetEvent<ClosePopupEvent>().Subscribe(this.OnClosePopup, false);
      this.eventAggregator.GetEvent<SaveEvent>().Subscribe(this.OnSave, true);
    }

    protected override void Deactivate() {
      this.eventAggregator.GetEvent<AddGroupsToUserEvent>().Unsubscribe(this.OnAddGroupsToUser);
      this.eventAggregator.GetEvent<RemoveGroupFromUserEvent>().Unsubscribe(this.OnRemoveGroupFromUser);
      this.eventAggregator.GetEvent<ClosePopupEvent>().Unsubscribe(this.OnClosePopup);
      this.eventAggregator.GetEvent<SaveEvent>().Unsubscribe(this.OnSave);
      // Clears the field directly, so no User change notification is raised.
      this.user = null;
    }

    private void OnAddGroupsToUser(FAUser user) {
      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
      IRegion region = regionManager.Regions["ChildWindowRegion"];

      // A previous chooser is removed so a newly resolved view can take the same name.
      var view = region.GetView("GroupChooserListView");
      if (view != null) {
        region.Remove(view);
      }

      view = ServiceLocator.Current.GetInstance<GroupChooserListView>();
      region.Add(view, "GroupChooserListView");
      region.Activate(view);

      Mouse.OverrideCursor = null;
    }

    private void OnRemoveGroupFromUser(FAGroup group) {
      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

      this.User.removeFromGroups(group);
      this.User.IsDirty = true;

      Mouse.OverrideCursor = null;
    }

    private void OnClosePopup(object sender) {
      // Only a list of groups is applied; lists from other choosers sharing ClosePopupEvent are
      // ignored. IsDirty is set after the loop, so even an empty list marks the user dirty.
      if (sender is List<FAGroup>) {
        List<FAGroup> list = sender as List<FAGroup>;
        foreach (FAGroup group in list) {
          this.User.addToGroups(group);
        }
        this.User.IsDirty = true;
      }
    }

    private void OnSave(object empty) {
      // The context is taken from the user itself and cast to FAServerDataContext for
      // UpdateObject.
      FAServerDataContext context = this.User.DataContext as FAServerDataContext;

      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

      context.UpdateObject(this.User);
      this.User.IsDirty = false;

      Mouse.OverrideCursor = null;
    }
  }
}
