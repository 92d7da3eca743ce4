/*
 * Loads the XAML layout, binds the injected LibraryBasicTabViewModel, and copies each later change
 * of the Prism region context into its Library, which is null when the context is not an ILibrary.
 */
using DataContextInterfaces;
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class LibraryBasicTabView : UserControl
    {
        public LibraryBasicTabView(LibraryBasicTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.Library = RegionManager.GetRegionContext(this) as ILibrary);
        }
    }
}
