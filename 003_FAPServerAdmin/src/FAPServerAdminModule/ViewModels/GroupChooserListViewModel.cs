/*
 * Drives a popup that lists all groups sorted by display name and lets the user check some of
 * them. The constructor loads the groups synchronously from the content region's data context,
 * then opens the shared popup window with a caption. OK gathers the checked groups, closes the
 * window and publishes them in a ClosePopupEvent. Cancel only closes the window, without
 * publishing anything.
 */
using System.Windows.Input;
using FAPServerAdmin.Common;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Services;
using DataContextInterfaces;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using System;
using Microsoft.Practices.ServiceLocation;
using System.ComponentModel;
using System.Windows.Data;
using cayenne.fapserver;
using Xceed.Wpf.Toolkit;
using System.Collections.Generic;
using dradetec.eof;
using log4net;

namespace FAPServerAdminModule.ViewModels
{
    public class GroupChooserListViewModel
    {
        private readonly IEventAggregator eventAggregator;

        public ICollectionView Groups { get; private set; }
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }


        [CLSCompliant(false)]
        public GroupChooserListViewModel(IGroupDataService dataService, IRegionManager regionManager,
                                            IEventAggregator eventAggregator)
        {
            // Each dependency is checked up front, so a missing one fails here rather than later
            // inside a command.
            if (dataService == null)
                throw new ArgumentNullException("dataService");

            if (regionManager == null)
                throw new ArgumentNullException("regionManager");

            if (eventAggregator == null)
                throw new ArgumentNullException("eventAggregator");

            this.eventAggregator = eventAggregator;

            var region = regionManager.Regions[RegionNames.ContentRegion];
            var context = region.Context as FAServerDataContext;

            // Load runs on the calling thread, so the constructor blocks until the groups arrive.
            // The sort is applied to the shared default view of the returned collection.
            Groups = CollectionViewSource.GetDefaultView(dataService.Load(context));
            Groups.SortDescriptions.Add(new SortDescription("itemDisplayName", ListSortDirection.Ascending));

            OkCommand = new DelegateCommand<object>(OnOk);
            CancelCommand = new DelegateCommand<object>(OnCancel);

            FapProperties.Instance.WindowState = WindowState.Open;
            FapProperties.Instance.Caption = "Select the groups you wish to add";
        }

        private void OnOk(object empty)
        {
            var checkedGroups = new List<FAGroup>();

            // Walks the view, so checked groups come out in display-name order. The list is
            // published even when nothing is checked, in which case it is empty.
            foreach (FAGroup group in Groups)
            {
                if (group.IsSelected)
                {
                    checkedGroups.Add(group);
                }
            }

            FapProperties.Instance.WindowState = WindowState.Closed;
            
            eventAggregator.GetEvent<ClosePopupEvent>().Publish(checkedGroups);
        }

        private void OnCancel(object empty)
        {
            // Nothing is published, so subscribers of ClosePopupEvent see no change.
            FapProperties.Instance.WindowState = WindowState.Closed;
        }
        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
