using FAPServerAdminModule.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupBasicTabView : UserControl
    {
        public GroupBasicTabView(GroupBasicTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OnPermissionClick(object sender, RoutedEventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            GroupBasicTabViewModel viewModel = (GroupBasicTabViewModel)DataContext;
            (box.IsChecked == true ? viewModel.PermissionAddedCommand : viewModel.PermissionRemovedCommand).Execute(box.DataContext);
        }
    }
}
