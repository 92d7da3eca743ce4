/*
 * Loads the XAML layout, then makes the injected UserChooserListViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class UserChooserListView : UserControl
    {
        public UserChooserListView(UserChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
