/*
 * Backs a popup that lists the libraries available through the server data context and returns the
 * ones the user ticks. The constructor loads the libraries with the context held by the
 * ContentRegion, sorts them by itemDisplayName and opens the shared popup window through
 * FapProperties. OkCommand collects the selected items and closes the window. It then publishes
 * them as the ClosePopupEvent payload for whichever subscriber is listening. CancelCommand only
 * closes the window and publishes nothing.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Dialogs;
using cayenne.fapserver;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using log4net;
using FAPServerAdminModule.Constants;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Services;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Input;

namespace FAPServerAdminModule.ViewModels
{
    public class LibraryChooserListViewModel
    {
        readonly IEventAggregator eventAggregator;

        public System.ComponentModel.ICollectionView Libraries { get; private set; }

        public LibraryChooserListViewModel(ILibraryDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            if (dataService == null)
                throw new ArgumentNullException("dataService");
            if (regionManager == null)
                throw new ArgumentNullException("regionManager");
            if (eventAggregator == null)
                throw new ArgumentNullException("eventAggregator");

            this.eventAggregator = eventAggregator;

            var genericRegion = regionManager.Regions["ContentRegion"];
            // The region context is cast with as, so a context of any other type reaches the data
            // service as null.
            Libraries = System.Windows.Data.CollectionViewSource.GetDefaultView(dataService.Load(genericRegion.Context as FAServerDataContext));
            Libraries.SortDescriptions.Add(new System.ComponentModel.SortDescription("itemDisplayName", System.ComponentModel.ListSortDirection.Ascending));
            OkCommand = new DelegateCommand<object>(this.OnOk);
            CancelCommand = new DelegateCommand<object>(this.OnCancel);

            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Open;
            FapProperties.Instance.Caption = "Select the libraries you wish to add";
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void OnOk(object empty)
        {
            var checkedLibraries = new List<FALibrary>();
            // Iterating the view walks the items in its sorted order, and each item is cast to
            // FALibrary, so the source must hold FALibrary instances.
            foreach (FALibrary library in Libraries)
            {
                if (library.IsSelected)
                    checkedLibraries.Add(library);
            }
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
            // The payload is a List<FALibrary>; a subscriber that only acts on List<FAFont>, such
            // as LibraryInspectorViewModel.ClosePopup, ignores it.
            eventAggregator.GetEvent<ClosePopupEvent>().Publish(checkedLibraries);
        }

        private void OnCancel(object empty)
        {
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
        }

        protected static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
