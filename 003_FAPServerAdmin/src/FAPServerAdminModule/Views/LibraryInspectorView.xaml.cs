/*
 * Loads the XAML layout, then makes the injected LibraryInspectorViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class LibraryInspectorView : UserControl
    {
        public LibraryInspectorView(LibraryInspectorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
