/*
 * Loads the XAML layout, then makes the injected LibraryListViewModel the data context for all its
 * bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class LibraryListView : UserControl
    {
        public LibraryListView(LibraryListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
