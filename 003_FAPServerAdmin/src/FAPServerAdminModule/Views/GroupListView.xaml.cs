/*
 * Loads the XAML layout, then makes the injected GroupListViewModel the data context for all its
 * bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupListView : UserControl
    {
        public GroupListView(GroupListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
