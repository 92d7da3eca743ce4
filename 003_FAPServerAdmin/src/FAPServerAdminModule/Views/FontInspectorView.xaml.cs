/*
 * Loads the XAML layout, then makes the injected FontInspectorViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class FontInspectorView : UserControl
    {
        public FontInspectorView(FontInspectorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
