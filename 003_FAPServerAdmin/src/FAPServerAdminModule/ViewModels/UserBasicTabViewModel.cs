/*
 * Backs the Details tab of a user by holding the user being shown, raising a change notification
 * when it is replaced, and supplying the tab header text. The region manager and event aggregator
 * are stored but not used by anything here.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using cayenne.fapserver;
  using FAPServerAdmin.Common.ViewModels;
  using log4net;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Events;

  public class UserBasicTabViewModel : ViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IEventAggregator eventAggregator;
    private readonly IRegionManager regionManager;

    private FAUser user;

    public string HeaderInfo {
      get {
        return "Details";
      }
    }

    [CLSCompliant(false)]
    public FAUser User {
      get {
        return this.user;
      }
      set {
        this.user = value;
        NotifyPropertyChanged("User");
      }
    }

    public UserBasicTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator) {
      this.regionManager = regionManager;
      this.eventAggregator = eventAggregator;
    }
  }
}
