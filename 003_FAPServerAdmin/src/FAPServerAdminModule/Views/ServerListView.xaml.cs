/*
 * Loads the XAML layout, binds the injected ServerListViewModel, and forwards the tree view's
 * selection changes and double clicks to that view model's commands.
 */
using FAPServerAdminModule.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FAPServerAdminModule.Views
{
    public partial class ServerListView : UserControl, IServerListView
    {
        public ServerListView(ServerListViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            ServerListViewModel viewModel = (ServerListViewModel)DataContext;
            // The command runs only when CanExecute accepts the newly selected item, which is null
            // when the selection is cleared.
            if (viewModel.SelectionChangedCommand.CanExecute(e.NewValue))
            {
                viewModel.SelectionChangedCommand.Execute(e.NewValue);
            }
        }

        /// <summary>
        /// Passes the tree's currently selected item rather than the clicked element, and calls
        /// Execute without asking CanExecute first.
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((ServerListViewModel)DataContext).MouseDoubleClickCommand.Execute(((TreeView)sender).SelectedItem);
        }
    }
}
