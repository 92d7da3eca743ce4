/*
 * Backs a popup that lists libraries loaded from a local client database and uploads the ones the
 * user ticks to the server. The constructor loads the list through the data service, sorts it,
 * wires the commands and opens the shared popup window through FapProperties. It loads with a
 * client context opened on FapProperties.Instance.DatabasePath. OkCommand hands the selected items
 * to FapTransporter along with the server context taken from the ContentRegion. Both commands
 * close the window by setting its state on the same shared FapProperties instance.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Dialogs;
using FAPServerAdmin.Common.ViewModels;
using FAPLibrarian;
using cayenne.fapserver;
using DataContextInterfaces;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.Regions;
using log4net;
using FAPLibrarian.Utilities;
using Microsoft.Practices.ServiceLocation;
using FAPServerAdminModule.Commands;
using FAPServerAdminModule.Constants;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Interfaces;
using FAPServerAdminModule.Services;
using FAPServerAdminModule.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;

namespace FAPServerAdminModule.ViewModels
{
    public class ClientLibraryListViewModel
    {
        readonly IEventAggregator eventAggregator;
        readonly IRegionManager regionManager;
        public System.ComponentModel.ICollectionView Libraries { get; private set; }

        [System.CLSCompliant(false)]
        public ClientLibraryListViewModel(IClientLibraryDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            if (regionManager == null)
                throw new ArgumentNullException("regionManager");
            if (eventAggregator == null)
                throw new ArgumentNullException("eventAggregator");

            this.eventAggregator = eventAggregator;
            this.regionManager = regionManager;

            // clientContext is set by its field initializer, which C# runs before this constructor
            // body, so it is already usable here.
            Libraries = System.Windows.Data.CollectionViewSource.GetDefaultView(dataService.Load(this.clientContext));
            // The sort is by a property named itemDisplayName, so the loaded items must expose a
            // property with exactly that name.
            Libraries.SortDescriptions.Add(new System.ComponentModel.SortDescription("itemDisplayName", System.ComponentModel.ListSortDirection.Ascending));
            OkCommand = new DelegateCommand<object>(this.OnUpload);
            CancelCommand = new DelegateCommand<object>(this.OnCancel);

            FapProperties.Instance.Caption = "Select Libraries to upload to server";
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Open;
        }

        public ICommand AddCommand { get; private set; }
        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        private void OnUpload(object model)
        {
            var genericRegion = regionManager.Regions["ContentRegion"];
            // Only items whose IsSelected is exactly true are taken, and the query is materialised
            // with ToList before it is handed to the transporter.
            var checkedLibraries = from a in (Libraries.SourceCollection as IEnumerable<FAPLibrary>) where a.IsSelected == true select a;
            // The server data context comes from the Context of the ContentRegion and is cast with
            // as, so a context of another type reaches the transporter as null.
            var transferer = new FapTransporter(genericRegion.Context as FAServerDataContext, eventAggregator);
            transferer.UploadLibraries(checkedLibraries.ToList());
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
        }

        private void OnCancel(object model)
        {
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
        }

        readonly ClientDataContext clientContext = new ClientDataContext(FapProperties.Instance.DatabasePath);
        protected static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
