/*
 * Loads the XAML layout, then makes the injected SetInspectorViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class SetInspectorView : UserControl
    {
        public SetInspectorView(SetInspectorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
