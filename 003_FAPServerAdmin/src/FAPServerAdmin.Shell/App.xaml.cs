using System.Windows;
using FAPSyncModule;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

namespace FAPServerAdmin
{
    /// <summary>
    /// The start: the container, event aggregator and region manager, the shell with its regions,
    /// then the admin and synchronization modules.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            UnityContainer container = new UnityContainer();
            // Set before anything resolves, so code that goes through ServiceLocator reaches this
            // container.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));
            // Registered as instances, so every resolve shares one aggregator and one region
            // manager.
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRegionManager>(new RegionManager());

            // Shown before the modules initialize, so the regions it declares exist when the
            // modules add views.
            new Shell().Show();

            IModule adminModule = container.Resolve<FAPServerAdminModule.FAPServerAdminModule>();
            IModule syncModule = container.Resolve<FapSyncModule>();
            // The admin module initializes before the sync module.
            adminModule.Initialize();
            syncModule.Initialize();
        }
    }
}
