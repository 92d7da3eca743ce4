/*
 * Loads the XAML layout, binds the injected UserPermissionsTabViewModel, and copies each later
 * change of the Prism region context into its User, which is null when the context is not an
 * FAUser. Permission check boxes drive the view model's commands.
 */
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using cayenne.fapserver;

namespace FAPServerAdminModule.Views
{
    public partial class UserPermissionsTabView : UserControl
    {
        public UserPermissionsTabView(UserPermissionsTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.User = RegionManager.GetRegionContext(this) as FAUser);
        }

        /// <summary>
        /// A box that ends checked runs PermissionAddedCommand; unchecked or indeterminate runs
        /// PermissionRemovedCommand, each with the box's own data context as parameter.
        /// </summary>
        private void OnPermissionClick(object sender, RoutedEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            UserPermissionsTabViewModel viewModel = (UserPermissionsTabViewModel)DataContext;
            (box.IsChecked == true ? viewModel.PermissionAddedCommand : viewModel.PermissionRemovedCommand).Execute(box.DataContext);
        }
    }
}
