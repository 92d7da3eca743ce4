/*
 * Loads the XAML layout, then makes the injected FontChooserListViewModel the data context that
 * all its bindings resolve against.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class FontChooserListView : UserControl
    {
        public FontChooserListView(FontChooserListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
