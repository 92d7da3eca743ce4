/*
 * Backs a popup that lists sets for picking. The constructor loads sets from the data context of
 * the "ContentRegion" region, sorts them by display name, and opens the shared popup window with a
 * caption. OK gathers the checked sets, closes the window, then publishes them on ClosePopupEvent,
 * where a subscriber that accepts that payload type consumes them; Cancel only closes the window.
 * The popup's open state and caption live in the FapProperties singleton, so building this view
 * model is what opens the popup.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Windows.Data;
  using cayenne.fapserver;
  using log4net;
  using Microsoft.Practices.Prism.Commands;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Services;
  using Events;
  using FAPServerAdmin.Common;
  using Xceed.Wpf.Toolkit;

  public class SetChooserListViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IEventAggregator eventAggregator;

    public ICollectionView Sets { get; private set; }

    public System.Windows.Input.ICommand OkCommand { get; set; }
    public System.Windows.Input.ICommand CancelCommand { get; set; }

    [CLSCompliant(false)]
    public SetChooserListViewModel(ISetDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator) {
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
      // If the region context is not an FAServerDataContext, the as-cast passes null to Load.
      this.Sets = CollectionViewSource.GetDefaultView(dataService.Load(region.Context as FAServerDataContext));
      // The sort name is a property path on the loaded items, and enumerating Sets in OnOk follows
      // this order.
      this.Sets.SortDescriptions.Add(new SortDescription("itemDisplayName", ListSortDirection.Ascending));

      this.OkCommand = new DelegateCommand<object>(this.OnOk);
      this.CancelCommand = new DelegateCommand<object>(this.OnCancel);

      FapProperties.Instance.WindowState = WindowState.Open;
      FapProperties.Instance.Caption = "Select the fonts you wish to add";
    }

    private void OnOk(object empty) {
      List<FASet> list = new List<FASet>();

      // Walks the view, so selected sets come out in sorted order; with nothing checked, an empty
      // list is still published.
      foreach (FASet set in this.Sets) {
        if (set.IsSelected) {
          list.Add(set);
        }
      }

      FapProperties.Instance.WindowState = WindowState.Closed;
      this.eventAggregator.GetEvent<ClosePopupEvent>().Publish(list);
    }

    private void OnCancel(object empty) {
      FapProperties.Instance.WindowState = WindowState.Closed;
    }
  }
}
