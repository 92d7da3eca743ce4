/*
 * Loads the XAML layout, then makes the injected SetChooserListViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class SetChooserListView : UserControl
    {
        public SetChooserListView(SetChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
