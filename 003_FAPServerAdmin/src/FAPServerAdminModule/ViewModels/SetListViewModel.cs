/*
 * Loads the list of sets for the main content area and keeps the selected set fully loaded.
 * Activate fetches all sets on a worker task, then on the captured synchronization context wraps
 * them in a sorted view, hooks selection changes, announces the current item and starts listening
 * for add and remove requests. Each selection change detaches the handler, reloads that set by Gid
 * on a worker task, swaps the fresh object into the list and reattaches.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.ComponentModel;
  using System.Linq;
  using System.Threading.Tasks;
  using System.Windows.Data;
  using DataContextInterfaces;
  using FAPServerAdmin.Common;
  using log4net;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Services;
  using Events;
  using Models;

  public class SetListViewModel : ContentViewModel<ISet> {
    protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly ISetDataService dataService;

    [CLSCompliant(false)]
    public SetListViewModel(IRegionManager regionManager, ISetDataService dataService, IEventAggregator eventAggregator)
      : base(regionManager, eventAggregator) {
      this.dataService = dataService;
    }

    protected override void Connect() {
      base.Connect();
      if (this.Collection != null) {
        this.Collection.CurrentChanged += this.Collection_CurrentChanged;
      }
    }

    protected override void Disconnect() {
      base.Disconnect();
      if (this.Collection != null) {
        this.Collection.CurrentChanged -= this.Collection_CurrentChanged;
      }
    }

    protected override void Activate() {
      FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Sets...");
      // Reads Groups and Users on the first set inside the worker task so they are resolved there
      // before the list is shown.
      Task<System.Collections.Generic.List<ISet>> task = Task.Factory.StartNew(() => {
        var list = this.context.GetSets();

        if (list.Count > 0) {
          ISet set = list[0];
          var groups = set.Groups;
          var users = set.Users;
        }

        return list;
      });

      // Runs on the synchronization context captured when Activate runs, so Activate must be
      // called from the UI thread for the view work below.
      task.ContinueWith((task2) => {
        FapProgressBar.Instance.HideProgressBar();
        this.Collection = CollectionViewSource.GetDefaultView(new Sets(task2.Result));
        this.Collection.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));
        this.Connect();
eventAggregator.GetEvent<SetSelectedEvent>().Publish(this.Collection.CurrentItem as IEntity);

        // Subscribed only after the load finishes, and by weak reference because of the false
        // argument.
        this.eventAggregator.GetEvent<AddSetEvent>().Subscribe(this.OnAdd, false);
      }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    protected override void Deactivate() {
      base.Deactivate();

      this.eventAggregator.GetEvent<AddSetEvent>().Unsubscribe(this.OnAdd);
    }

    private void Collection_CurrentChanged(object sender, EventArgs args) {
      if (this.Collection.CurrentItem != null) {
        // Detaching first keeps the list replacement and Refresh below from re-entering this
        // handler while the reload is in flight.
        this.Disconnect();
        ISet set = this.Collection.CurrentItem as ISet;
        FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Set:  " + set.DisplayName);
        Task<ISet> task = Task.Factory.StartNew(() => {
          set = this.context.GetSet(set.Gid);

          // Ensure the properties are resolved before the task ends.
          var fonts = set.Fonts;
          var groups = set.Groups;
          var users = set.Users;

          return set;
        });

        task.ContinueWith((task2) => {
          FapProgressBar.Instance.HideProgressBar();
          // On failure the handler is reattached, but the list keeps the old object and no
          // selection event is published.
          if (task2.IsFaulted) {
            this.Connect();
            return;
          }
          Sets sets = this.Collection.SourceCollection as Sets;
          // Single requires exactly one set with the reloaded Gid. Example: if that set sits at
          // index 2, sets[2] is replaced by the fresh object and the view is refreshed.
          var previousSet = sets.Single(u => u.Gid == task2.Result.Gid);
          int index = sets.IndexOf(previousSet);
          sets[index] = set;
          this.Collection.Refresh();
          this.Connect();
eventAggregator.GetEvent<SetSelectedEvent>().Publish(task2.Result as IEntity);
        }, TaskScheduler.FromCurrentSynchronizationContext());
      }
    }

    private void OnAdd(bool add) {
      
        Sets sets = this.Collection.SourceCollection as Sets;

        if (add) {
          ISet newSet = this.context.CreateSet(null);
          this.context.UpdateObject(newSet);

          sets.Add(newSet);
          this.Collection.Refresh();
        } else {
          // Remove the selected set from the collection.
          this.context.DeleteObject(this.Collection.CurrentItem as ISet);
          sets.Remove(this.Collection.CurrentItem as ISet);
        }
      
    }
  }
}
