/*
 * Loads the XAML layout, binds the injected GroupBasicTabViewModel and copies each new Prism
 * region context into its Group, which is null when that context is not an FAGroup. Permission
 * check boxes drive the view model's commands.
 */
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using cayenne.fapserver;

namespace FAPServerAdminModule.Views
{
    public partial class GroupBasicTabView : UserControl
    {
        public GroupBasicTabView(GroupBasicTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // AddValueChanged reports only later changes, so a region context already set at
            // construction reaches the view model only once it changes.
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.Group = RegionManager.GetRegionContext(this) as FAGroup);
        }

        /// <summary>
        /// A box that ends checked runs PermissionAddedCommand; unchecked or indeterminate runs
        /// PermissionRemovedCommand, each with the box's own data context as parameter.
        /// </summary>
        private void OnPermissionClick(object sender, RoutedEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            GroupBasicTabViewModel viewModel = (GroupBasicTabViewModel)DataContext;
            (box.IsChecked == true ? viewModel.PermissionAddedCommand : viewModel.PermissionRemovedCommand).Execute(box.DataContext);
        }
    }
}
