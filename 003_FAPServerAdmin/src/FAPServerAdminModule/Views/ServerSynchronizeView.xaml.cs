/*
 * Loads the XAML layout, binds the injected ServerSynchronizeViewModel, and copies each later
 * change of the Prism region context into its Server, which is null when the context is not a
 * Server.
 */
using FAPServerAdmin.Common.Models;
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class ServerSynchronizeView : UserControl
    {
        public ServerSynchronizeView(ServerSynchronizeViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.Server = RegionManager.GetRegionContext(this) as Server);
        }
    }
}
