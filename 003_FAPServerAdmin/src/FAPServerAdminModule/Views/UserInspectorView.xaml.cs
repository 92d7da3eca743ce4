/*
 * Loads the XAML layout, then makes the injected UserInspectorViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class UserInspectorView : UserControl
    {
        public UserInspectorView(UserInspectorViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
