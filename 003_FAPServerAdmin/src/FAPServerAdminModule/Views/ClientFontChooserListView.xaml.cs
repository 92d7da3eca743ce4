/*
 * Loads the XAML layout, then makes the injected ClientFontChooserListViewModel the data context
 * that all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class ClientFontChooserListView : UserControl
    {
        public ClientFontChooserListView(ClientFontChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
