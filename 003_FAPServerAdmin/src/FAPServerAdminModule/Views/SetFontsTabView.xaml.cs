/*
 * Loads the XAML layout, binds the injected SetFontsTabViewModel, and copies each later change of
 * the Prism region context into its Set, which is null when the context is not an ISet.
 */
using DataContextInterfaces;
using FAPServerAdminModule.ViewModels;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel;
using System.Windows.Controls;

namespace FAPServerAdminModule.Views
{
    public partial class SetFontsTabView : UserControl
    {
        public SetFontsTabView(SetFontsTabViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            DependencyPropertyDescriptor.FromProperty(RegionManager.RegionContextProperty, GetType()).AddValueChanged(this,
                (sender, e) => viewModel.Set = RegionManager.GetRegionContext(this) as ISet);
        }
    }
}
