/*
 * Prism module that registers SynchronizationService with the Unity container as the
 * ISynchronizationService implementation when Prism constructs it. Initialize adds nothing, so the
 * registration is already in place once the module exists.
 */
using System.Windows;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Events;
using FAPServerAdmin.Common.Services;
using FAPSyncModule.Common.Services;
using FAPSyncModule.Views;
using FAPSyncModule.ViewModels;
using FAPLibrarian;
using cayenne;
using cayenne.fapserver;
using dradetec.eof;
using dradetec.foundation;
using log4net;


namespace FAPSyncModule {
public class FapSyncModule : IModule {
  private readonly IRegionManager regionManager;
  private readonly IUnityContainer container;

  public FapSyncModule(IRegionManager regionManager, IUnityContainer container) {
    this.regionManager = regionManager;
    this.container = container;
    RegisterViewsAndServices();
  }

  private void RegisterViewsAndServices() {
    // No lifetime manager is given, so each resolve of ISynchronizationService builds a new
    // SynchronizationService.
    container.RegisterType<ISynchronizationService, SynchronizationService>();
  }

  public void Initialize() {
  }
}
}
