/*
 * Shows and closes the synchronization tab for a server. SynchronizeNow clears the inspector
 * region and swaps in a freshly resolved SynchronizationView. It then hands the server to that
 * view's model and publishes AutoSynchronizeEvent to start the server check. Close takes the view
 * out of its region and records the sync time in FapProperties.
 */
using System;
using System.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Events;
using FAPServerAdmin.Common.Services;
using FAPSyncModule.Views;
using FAPSyncModule.ViewModels;
using System.Windows;
using FAPLibrarian;
using cayenne;
using cayenne.fapserver;

namespace FAPSyncModule.Common.Services
{
internal class SynchronizationService : ISynchronizationService {
  private readonly IUnityContainer container;
  private readonly IRegionManager regionManager;
  private readonly IEventAggregator eventAggregator;

  /// <summary>
  /// All three dependencies are required; a null one throws ArgumentNullException naming the
  /// parameter.
  /// </summary>
  public SynchronizationService(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator) {
    if (container == null) {
      throw new ArgumentNullException("container");
    }

    if (regionManager == null) {
      throw new ArgumentNullException("regionManager");
    }

    if (eventAggregator == null) {
      throw new ArgumentNullException("eventAggregator");
    }

    this.container = container;
    this.regionManager = regionManager;
    this.eventAggregator = eventAggregator;
  }

  public void SynchronizeNow(FAPServerAdmin.Common.Models.Server server) {
    // A null server does nothing.
    if (server != null) {
      IRegion inspectorRegion = regionManager.Regions["InspectorRegion"];
      if (inspectorRegion != null) {
        // ToList takes a snapshot first, because deactivating views changes ActiveViews while it
        // is being enumerated.
        foreach (var instance in inspectorRegion.ActiveViews.ToList()) {
          inspectorRegion.Deactivate(instance);
        }
      }

      IRegion syncRegion = regionManager.Regions["SynchronizationTabViewRegion"];
      if (syncRegion != null) {
        SynchronizationView view = syncRegion.GetView("SynchronizationView") as SynchronizationView;
        if (view != null) {
          // Removing any existing view keeps a single view registered under the name
          // SynchronizationView when the new one is added.
          syncRegion.Remove(view);
          syncRegion.Context = server;
        }
        // A new view is resolved from the container on every call; the one removed above is not
        // reused.
        view = container.Resolve<SynchronizationView>();
        syncRegion.Add(view, "SynchronizationView");
        syncRegion.Activate(view);
          SynchronizationViewModel dataContext = view.DataContext as SynchronizationViewModel;
          if (dataContext != null) {
            dataContext.Server = server;
            // Get the assigned objects, populate the notifications, then display
            eventAggregator.GetEvent<AutoSynchronizeEvent>().Publish(server);
          }
      }
    }
  }

  public void Close() {
    IRegion synchronizationRegion = regionManager.Regions["SynchronizationTabViewRegion"];
    if (synchronizationRegion != null) {
      SynchronizationView synchronizationView = synchronizationRegion.GetView("SynchronizationView") as SynchronizationView;
      if (synchronizationView != null) {
        FAPServerAdmin.Common.Models.Server server = ( synchronizationView.DataContext as SynchronizationViewModel ).Server;
        synchronizationRegion.Remove(synchronizationView);
        synchronizationRegion.Context = server;
      }
    }

    // Stored as text in a fixed en-US format: full month name, two-digit day, four-digit year, and
    // 12-hour time with seconds and AM/PM.
    FapProperties.Instance.LastSyncTime = DateTime.Now.ToString("MMMM dd, yyyy hh:mm:ss tt", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
  }
}
}
