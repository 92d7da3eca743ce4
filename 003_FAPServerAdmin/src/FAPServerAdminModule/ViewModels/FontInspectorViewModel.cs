/*
 * Holds a list of fonts for a view to show, and the Fonts setter raises a change notification so
 * bound views pick up a newly assigned list. The constructor only stores the region manager and
 * event aggregator, without null checks.
 */
using System.Collections.Generic;
using DataContextInterfaces;
using FAPServerAdmin.Common.ViewModels;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;

namespace FAPServerAdminModule.ViewModels
{
    public class FontInspectorViewModel : ViewModel
    {
        private IList<IFont> fonts;
        private readonly IRegionManager regionManager;
        private readonly IEventAggregator eventAggregator;

        public IList<IFont> Fonts
        {
            get
            {
                return this.fonts;
            }

            set
            {
                this.fonts = value;
                base.NotifyPropertyChanged("Fonts");
            }
        }

        public FontInspectorViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
            return;
        }
    }
}
