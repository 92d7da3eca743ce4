/*
 * Loads the XAML layout, then makes the injected GroupInspectorViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class GroupInspectorView : UserControl
    {
        public GroupInspectorView(GroupInspectorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
