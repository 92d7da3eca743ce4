/*
 * Backs the popup for picking fonts from the libraries in the ContentRegion's server data context,
 * either by single fonts or by whole libraries. The constructor loads the libraries through
 * ILibraryDataService, wraps them in a view sorted by DisplayName and opens the popup window.
 * OnChecked keeps a library's tri-state check in step with its fonts. OnOk publishes the chosen
 * fonts through ClosePopupEvent and closes the window, and OnCancel only closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using DataContextInterfaces;
using FAPServerAdmin.Common;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Models;
using FAPServerAdminModule.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;

namespace FAPServerAdminModule.ViewModels
{
    using log4net;
    using System.Reflection;

    public class FontChooserListViewModel
    {
        private readonly IEventAggregator eventAggregator;
        public ICollectionView Libraries { get; private set; }

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public ICommand CheckedCommand { get; private set; }

        /// <summary>
        /// While true, a nested OnChecked returns at once, so states set during syncing do not
        /// start another round.
        /// </summary>
        private bool DonotUpdate { get; set; }

        public FontChooserListViewModel(ILibraryDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            if (regionManager == null)
            {
                throw new ArgumentNullException("regionManager");
            }

            if (eventAggregator == null)
            {
                throw new ArgumentNullException("eventAggregator");
            }

            this.eventAggregator = eventAggregator;

            this.OkCommand = new DelegateCommand<object>(this.OnOk);
            this.CancelCommand = new DelegateCommand<object>(this.OnCancel);
            this.CheckedCommand = new DelegateCommand<IEntity>(this.OnChecked);

            IRegion r = regionManager.Regions["ContentRegion"];
            
            // The region's Context is passed as an IDataContext, and the as cast gives null if it
            // holds another type.
            Models.Libraries libs = dataService.Load(r.Context as IDataContext);

            this.Libraries = CollectionViewSource.GetDefaultView(libs);

            // The sort uses the DisplayName property of the loaded libraries.
            this.Libraries.SortDescriptions.Add(new System.ComponentModel.SortDescription("DisplayName", ListSortDirection.Ascending));

            DonotUpdate = false;

            FapProperties.Instance.Caption = "Select the fonts and/or libraries you want to add";
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Open;

            return;
        }

        private void OnOk(object empty)
        {
            var fonts = new List<IFont>();

            foreach (ILibrary lib in this.Libraries)
            {
                // A library checked true adds all its fonts. One that is false or null (partial)
                // adds only fonts checked true, so a font is never added twice from one library.
                if (lib.IsChecked == true)
                {
                    foreach (IFont f in lib.Fonts)
                    {
                        fonts.Add(f);
                    }
                }
                else
                {
                    foreach (IFont f in lib.Fonts)
                    {
                        if (f.IsChecked == true)
                        {
                            fonts.Add(f);
                        }
                    }
                }
            }

            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
            // Subscribers receive the list after the window state is set to Closed. With nothing
            // checked the list is empty.
            this.eventAggregator.GetEvent<ClosePopupEvent>().Publish(fonts);
        }

        private void OnCancel(object empty)
        {
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
        }

        private void OnChecked(IEntity entity)
        {
            if (DonotUpdate == false)
            {
                DonotUpdate = true;
                var libs = Libraries.SourceCollection as Models.Libraries;

                // Only cayenne FAFont and FALibrary entities are handled, and any other entity
                // leaves all states as they are.
                if (entity is cayenne.fapserver.FAFont)
                {
                    cayenne.fapserver.FAFont font = entity as cayenne.fapserver.FAFont;

                    // Single requires exactly one library whose Gid equals the font's libraryGID.
                    ILibrary possibleLibrary = (from l in libs where l.Gid == font.libraryGID select l).Single<ILibrary>();
                    bool? result = null;

                    bool allChecked = true;
                    bool allNotChecked = true;
                    foreach (var f in possibleLibrary.Fonts)
                    {
                        allChecked = allChecked && f.IsChecked == true;
                        allNotChecked = allNotChecked && f.IsChecked == false;
                    }

                    // All fonts checked sets the library to true, none sets it to false, and a mix
                    // sets it to null. For example, one of four checked gives null. An empty
                    // library counts as all checked.
                    if (allChecked == true)
                    {
                        result = true;
                    }
                    else if (allNotChecked == true)
                    {
                        result = false;
                    }

                    possibleLibrary.IsChecked = result;
                }
                else if (entity is cayenne.fapserver.FALibrary)
                {
                    cayenne.fapserver.FALibrary library = entity as cayenne.fapserver.FALibrary;

                    foreach (var f in library.Fonts)
                    {
                        // Fonts copy the library state, so a null library state also sets each
                        // font to null.
                        f.IsChecked = library.IsChecked;
                    }
                }

                DonotUpdate = false;
            }

            return;
        }
        protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
