/*
 * Loads the XAML layout, then makes the injected LibraryChooserListViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class LibraryChooserListView : UserControl
    {
        public LibraryChooserListView(LibraryChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
