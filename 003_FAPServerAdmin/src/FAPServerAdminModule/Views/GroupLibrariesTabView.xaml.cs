using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupLibrariesTabView : UserControl
    {
        public GroupLibrariesTabView(GroupLibrariesTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
