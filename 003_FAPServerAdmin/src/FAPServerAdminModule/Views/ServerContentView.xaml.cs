/*
 * Loads the XAML layout, then makes the injected ServerContentViewModel the data context for all
 * its bindings.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class ServerContentView : UserControl
    {
        public ServerContentView(ServerContentViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
