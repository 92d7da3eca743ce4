/*
 * Backs the Fonts tab of a library's details, showing the library's fonts with optional grouping
 * by family. Setting Library attaches a handler to GroupingColumns that rebuilds the group
 * descriptions of the default view over that library's Fonts. The grouping command therefore only
 * edits the column list, and the view follows. AddCommand and RemoveCommand make no change
 * locally. They publish AddClientFontsToLibraryEvent with the library or
 * RemoveFontFromLibraryEvent with the chosen font, and the subscriber makes the change.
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
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace FAPServerAdminModule.ViewModels
{
    public class LibraryFontsTabViewModel : ViewModel
    {
        readonly IEventAggregator eventAggregator;
        readonly IRegionManager regionManager;

        public string HeaderInfo { get { return "Fonts"; } }

        public LibraryFontsTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;

            AddCommand = new DelegateCommand(this.OnAdd);
            RemoveCommand = new DelegateCommand<IFont>(this.OnRemove);
            GroupByFamilyCommand = new DelegateCommand<bool?>(this.OnGroupByFamily);
        }

        private ILibrary library;
        public ILibrary Library
        {
            get { return this.library; }
            set
            {
                this.library = value;
                if (library != null)
                {
                    // GetDefaultView returns the shared view that controls bound directly to
                    // Library.Fonts also use, so the grouping set here shows in the tab's list.
                    var view = System.Windows.Data.CollectionViewSource.GetDefaultView(Library.Fonts);
                    GroupingColumns.CollectionChanged += (s, e) =>
                    {
                        // Groups are cleared and rebuilt from the whole column list on every
                        // change, so adding, removing or clearing columns all leave the view
                        // matching GroupingColumns in order.
                        view.GroupDescriptions.Clear();
                        foreach (var column in GroupingColumns)
                        {
                            view.GroupDescriptions.Add(new PropertyGroupDescription(column));
                        }
                        view.Refresh();
                    };
                }
                this.NotifyPropertyChanged("Library");
            }
        }

        private ObservableCollection<string> groupingColumns = new ObservableCollection<string>();
        public ObservableCollection<string> GroupingColumns { get { return this.groupingColumns; } }

        public ICommand AddCommand { get; private set; }

        public ICommand RemoveCommand { get; private set; }

        public ICommand GroupByFamilyCommand { get; private set; }

        private void OnAdd()
        {
            eventAggregator.GetEvent<AddClientFontsToLibraryEvent>().Publish(Library);
        }

        private void OnRemove(IFont font)
        {
            eventAggregator.GetEvent<RemoveFontFromLibraryEvent>().Publish(font);
        }

        private void OnGroupByFamily(bool? group)
        {
            GroupingColumns.Clear();
            // A null from a three-state checkbox is treated like false: the list stays empty and
            // all grouping is removed.
            if (group == true)
            {
                // The grouping key must match the property name FontFamily on the font items.
                GroupingColumns.Add("FontFamily");
            }
        }

        protected static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
