using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupUsersTabView : UserControl
    {
        public GroupUsersTabView(GroupUsersTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
