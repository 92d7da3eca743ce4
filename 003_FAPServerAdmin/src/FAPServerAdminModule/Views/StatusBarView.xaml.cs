/*
 * Loads the XAML layout, then makes the injected StatusBarViewModel the data context for all its
 * bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class StatusBarView : UserControl
    {
        public StatusBarView(StatusBarViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
