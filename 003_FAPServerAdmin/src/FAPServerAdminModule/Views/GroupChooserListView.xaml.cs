/*
 * Loads the XAML layout, then makes the injected GroupChooserListViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupChooserListView : UserControl
    {
        public GroupChooserListView(GroupChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
