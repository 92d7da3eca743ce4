/*
 * Prism module that sets up the server admin UI. Its constructor maps the data-service interfaces
 * to their implementations in the Unity container, so those mappings exist before anything is
 * resolved. Initialize, which Prism calls later, resolves the two region controllers. It then
 * registers view factories for the toolbar, source list, status bar and each tabbed region. Each
 * registration is a lambda, so Unity builds a view only when Prism fills the named region.
 */
using System.Windows.Controls;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using FAPServerAdminModule.Controllers;
using FAPServerAdminModule.Services;
using FAPServerAdminModule.Views;

namespace FAPServerAdminModule
{
    public class FAPServerAdminModule : IModule
    {
        private readonly IRegionManager regionManager;
        private readonly IUnityContainer container;

        /// <summary>
        /// Held only so the controllers resolved in Initialize stay referenced for the module's
        /// lifetime; nothing else here reads them.
        /// </summary>
        private ContentRegionController contentRegionController;
        private InspectorRegionController inspectorRegionController;

        public FAPServerAdminModule(IRegionManager regionManager, IUnityContainer container)
        {
            this.regionManager = regionManager;
            this.container = container;

            RegisterViewsAndServices();
        }

        /// <summary>
        /// RegisterType without a lifetime manager is transient in Unity, so every Resolve of one
        /// of these interfaces builds a new service instance.
        /// </summary>
        private void RegisterViewsAndServices()
        {
            container.RegisterType<IServerDataService, ServerDataService>();

            // The SourceRegion registration in Initialize resolves the concrete ServerListView, so
            // that view is not obtained through this interface mapping.
            container.RegisterType<IServerListView, ServerListView>();

            container.RegisterType<IUserDataService, UserDataService>();

            container.RegisterType<IGroupDataService, GroupDataService>();

            container.RegisterType<ILibraryDataService, LibraryDataService>();

            container.RegisterType<IClientLibraryDataService, ClientLibraryDataService>();

            container.RegisterType<ISetDataService, SetDataService>();

            container.RegisterType<IPermissionDataService, PermissionDataService>();
        }

        public void Initialize()
        {
            // Controllers are concrete classes, so Unity can build them without a registration and
            // inject their constructor dependencies, including the services mapped above.
            contentRegionController = container.Resolve<ContentRegionController>();

            regionManager.RegisterViewWithRegion("MainToolbarRegion", () => container.Resolve<MainToolbarView>());
            regionManager.RegisterViewWithRegion("SourceRegion", () => container.Resolve<ServerListView>());

            inspectorRegionController = container.Resolve<InspectorRegionController>();

            // Registering several factories under one region name adds each resulting view to that
            // region, in registration order, once Prism creates it.
            regionManager.RegisterViewWithRegion("LibraryTabControlRegion", () => container.Resolve<LibraryBasicTabView>());
            regionManager.RegisterViewWithRegion("LibraryTabControlRegion", () => container.Resolve<LibraryFontsTabView>());
            regionManager.RegisterViewWithRegion("LibraryTabControlRegion", () => container.Resolve<LibraryLicensesTabView>());

            regionManager.RegisterViewWithRegion("UserTabControlRegion", () => container.Resolve<UserBasicTabView>());
            regionManager.RegisterViewWithRegion("UserTabControlRegion", () => container.Resolve<UserPermissionsTabView>());
            regionManager.RegisterViewWithRegion("UserTabControlRegion", () => container.Resolve<UserGroupsTabView>());

            regionManager.RegisterViewWithRegion("GroupTabControlRegion", () => container.Resolve<GroupBasicTabView>());
            regionManager.RegisterViewWithRegion("GroupTabControlRegion", () => container.Resolve<GroupUsersTabView>());
            regionManager.RegisterViewWithRegion("GroupTabControlRegion", () => container.Resolve<GroupLibrariesTabView>());
            regionManager.RegisterViewWithRegion("GroupTabControlRegion", () => container.Resolve<GroupSetsTabView>());

            regionManager.RegisterViewWithRegion("SetTabControlRegion", () => container.Resolve<SetBasicTabView>());
            regionManager.RegisterViewWithRegion("SetTabControlRegion", () => container.Resolve<SetFontsTabView>());

            regionManager.RegisterViewWithRegion("ServerTabControlRegion", () => container.Resolve<ServerConnectTabView>());
            regionManager.RegisterViewWithRegion("ServerTabControlRegion", () => container.Resolve<ServerSynchronizeTabView>());

            regionManager.RegisterViewWithRegion("SynchronizationTabViewRegion", () => container.Resolve<ServerSynchronizeView>());

            regionManager.RegisterViewWithRegion("StatusBarRegion", () => container.Resolve<StatusBarView>());
        }
    }
}
