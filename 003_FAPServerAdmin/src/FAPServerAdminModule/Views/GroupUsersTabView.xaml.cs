/*
 * Loads the XAML layout, binds the injected GroupUsersTabViewModel, and copies each later change
 * of the Prism region context into its Group, which is null when the context is not an FAGroup.
 */
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Controls;
using cayenne.fapserver;

namespace FAPServerAdminModule.Views
{
    public partial class GroupUsersTabView : UserControl
    {
        public GroupUsersTabView(GroupUsersTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.Group = RegionManager.GetRegionContext(this) as FAGroup);
        }
    }
}
