using FAPServerAdminModule.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class UserPermissionsTabView : UserControl
    {
        public UserPermissionsTabView(UserPermissionsTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OnPermissionClick(object sender, RoutedEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            UserPermissionsTabViewModel viewModel = (UserPermissionsTabViewModel)DataContext;
            (box.IsChecked == true ? viewModel.PermissionAddedCommand : viewModel.PermissionRemovedCommand).Execute(box.DataContext);
        }
    }
}
