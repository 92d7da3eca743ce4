/*
 * Supplies the view model for the Basic tab of a library's details. It holds the library being
 * shown and raises a change notification for Library whenever it is replaced, so the tab's
 * bindings refresh. HeaderInfo gives the tab caption text. The region manager and event aggregator
 * are only stored here.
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
using System.Reflection;
using System.Windows;

namespace FAPServerAdminModule.ViewModels
{
    public class LibraryBasicTabViewModel : ViewModel
    {
        readonly IEventAggregator eventAggregator;
        readonly IRegionManager regionManager;

        public string HeaderInfo { get { return "Basic"; } }

        public LibraryBasicTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
        }

        private ILibrary library;
        public ILibrary Library
        {
            get { return this.library; }
            set
            {
                this.library = value;
                // The name passed must match the property name exactly for WPF bindings to pick up
                // the new library.
                this.NotifyPropertyChanged("Library");
            }
        }

        protected static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
