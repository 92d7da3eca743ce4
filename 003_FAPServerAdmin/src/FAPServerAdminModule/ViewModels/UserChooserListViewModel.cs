/*
 * Backs a popup that lists users for picking. The constructor loads users from the data context of
 * the "ContentRegion" region, sorts them by real name, sets the caption and opens the shared popup
 * window. OK collects the checked users, closes the window and publishes the list on
 * ClosePopupEvent; Cancel only closes the window.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Data;
  using cayenne.fapserver;
  using FAPServerAdmin.Common;
  using FAPServerAdmin.Common.ViewModels;
  using log4net;
  using Microsoft.Practices.Prism.Commands;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Services;
  using Events;
  using Xceed.Wpf.Toolkit;

  public class UserChooserListViewModel : ViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IEventAggregator eventAggregator;

    public ICollectionView Users { get; private set; }

    public System.Windows.Input.ICommand OkCommand { get; private set; }
    public System.Windows.Input.ICommand CancelCommand { get; private set; }

    [CLSCompliant(false)]
    public UserChooserListViewModel(IUserDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator) {
      if (dataService == null) {
        throw new ArgumentNullException("dataService");
      }

      if (regionManager == null) {
        throw new ArgumentNullException("regionManager");
      }

      if (eventAggregator == null) {
        throw new ArgumentNullException("eventAggregator");
      }

      this.eventAggregator = eventAggregator;

      IRegion region = regionManager.Regions["ContentRegion"];
      // A context that is not an FAServerDataContext reaches Load as null through the as-cast.
      this.Users = CollectionViewSource.GetDefaultView(dataService.Load(region.Context as FAServerDataContext));
      this.Users.SortDescriptions.Add(new SortDescription("realName", ListSortDirection.Ascending));

      this.OkCommand = new DelegateCommand<object>(this.OnOk);
      this.CancelCommand = new DelegateCommand<object>(this.OnCancel);

      FapProperties.Instance.Caption = "Select the users you want to add";
      FapProperties.Instance.WindowState = WindowState.Open;
    }

    private void OnOk(object empty) {
      List<FAUser> list = new List<FAUser>();

      // Iterates the view, so the list follows the realName sort. The list is published even when
      // empty, and subscribers decide by payload type whether to use it.
      foreach (FAUser user in this.Users) {
        if (user.IsSelected) {
          list.Add(user);
        }
      }

      // The window is closed before publishing, so handlers run after the popup state is already
      // Closed.
      FapProperties.Instance.WindowState = WindowState.Closed;
      this.eventAggregator.GetEvent<ClosePopupEvent>().Publish(list);
    }

    private void OnCancel(object empty) {
      FapProperties.Instance.WindowState = WindowState.Closed;
    }
  }
}
