/*
 * Loads the XAML layout, then makes the injected SynchronizationViewModel the data context for all
 * its bindings.
 */
using System.Windows.Controls;
using FAPSyncModule.ViewModels;

namespace FAPSyncModule.Views
{
    public partial class SynchronizationView : UserControl
    {
        public SynchronizationView(SynchronizationViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
