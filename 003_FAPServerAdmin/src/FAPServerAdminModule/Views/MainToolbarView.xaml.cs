/*
 * Loads the XAML layout, then makes the injected MainToolbarViewModel the data context for all its
 * bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class MainToolbarView : UserControl
    {
        public MainToolbarView(MainToolbarViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
