/*
 * Loads the XAML layout, binds the injected UserBasicTabViewModel, and copies each later change of
 * the Prism region context into its User, which is null when the context is not an FAUser.
 */
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Controls;
using cayenne.fapserver;

namespace FAPServerAdminModule.Views
{
    public partial class UserBasicTabView : UserControl
    {
        public UserBasicTabView(UserBasicTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.User = RegionManager.GetRegionContext(this) as FAUser);
        }
    }
}
