/*
 * Loads the XAML layout, then makes the injected SetListViewModel the data context for all its
 * bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class SetListView : UserControl
    {
        public SetListView(SetListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
