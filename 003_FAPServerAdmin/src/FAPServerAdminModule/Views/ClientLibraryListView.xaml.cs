/*
 * Loads the XAML layout, then makes the injected ClientLibraryListViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class ClientLibraryListView : UserControl
    {
        public ClientLibraryListView(ClientLibraryListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
