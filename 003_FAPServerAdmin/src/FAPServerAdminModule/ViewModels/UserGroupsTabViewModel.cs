/*
 * Backs the Groups tab of a user by holding the user and turning the Add and Remove commands into
 * events for the user inspector to act on. Add carries no payload, and Remove carries the group
 * bound to the command parameter.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using cayenne.fapserver;
  using FAPServerAdmin.Common.ViewModels;
  using log4net;
  using Microsoft.Practices.Prism.Commands;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Events;

  public class UserGroupsTabViewModel : ViewModel {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IEventAggregator eventAggregator;
    private readonly IRegionManager regionManager;

    private FAUser user;

    public string HeaderInfo {
      get {
        return "Groups";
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

    public System.Windows.Input.ICommand AddCommand { get; private set; }
    public System.Windows.Input.ICommand RemoveCommand { get; private set; }

    public UserGroupsTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator) {
      this.regionManager = regionManager;
      this.eventAggregator = eventAggregator;

      this.AddCommand = new DelegateCommand(this.OnAdd);
      this.RemoveCommand = new DelegateCommand<FAGroup>(this.OnRemove);
    }

    private void OnAdd() {
      // The subscriber opens the group chooser in the child window region; the user it receives is
      // null.
      this.eventAggregator.GetEvent<AddGroupsToUserEvent>().Publish(null);
    }

    private void OnRemove(FAGroup group) {
      this.eventAggregator.GetEvent<RemoveGroupFromUserEvent>().Publish(group);
    }
  }
}
