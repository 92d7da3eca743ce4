/*
 * Backs a popup for picking fonts from the local client database, either one by one or as whole
 * libraries. The constructor reads each library from the client context and turns every stored
 * font into a server-side font object under that library. It then exposes the libraries as a
 * sorted collection view and opens the popup window. Checking a font or library runs OnChecked,
 * which keeps library and font check states in step. OnOk gathers the chosen fonts and publishes
 * them through ClosePopupEvent, and OnCancel only closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using DataContextInterfaces;
using FAPLibrarian;
using FAPServerAdmin.Common;
using FAPServerAdminModule.Events;
using FAPServerAdminModule.Models;
using FAPServerAdminModule.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using dradetec.foundation;

namespace FAPServerAdminModule.ViewModels
{
    using log4net;
    using System.Reflection;
    using dradetec.xml;

    public class ClientFontChooserListViewModel
    {
        private readonly IEventAggregator eventAggregator;
        /// <summary>
        /// Created when the view model is constructed, against the database path held by
        /// FapProperties at that moment.
        /// </summary>
        private readonly ClientDataContext clientContext = new ClientDataContext(FapProperties.Instance.DatabasePath);

        public ICollectionView Libraries { get; private set; }

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public ICommand CheckedCommand { get; set; }

        /// <summary>
        /// Re-entry guard for OnChecked: while it is true, a nested call returns at once, so check
        /// states set during syncing cannot start another round of syncing.
        /// </summary>
        private bool DonotUpdate { get; set; }

        [System.CLSCompliant(false)]
        public ClientFontChooserListViewModel(IClientLibraryDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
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

            this.OkCommand = new DelegateCommand(this.OnOk);
            this.CancelCommand = new DelegateCommand(this.OnCancel);
            this.CheckedCommand = new DelegateCommand<IEntity>(this.OnChecked);

            DonotUpdate = false;

            
            Libraries libs = new Libraries(new List<ILibrary>());

            List<FAPLibrary> fapLibraries = dataService.Load(clientContext);

            foreach (var l in fapLibraries)
            {
                var clib = new cayenne.fapserver.FALibrary();
                clib.itemDisplayName = l.DisplayName;
                clib.gid = l.Gid;

                // The database is opened and closed around each library's font query, not once for
                // the whole loop.
                clientContext.OpenDB();
                var fonts = clientContext.getFontsInLibraryByName(clib.itemDisplayName);
                clientContext.CloseDB();

                foreach (var f in fonts)
                {
                    var fa = new cayenne.fapserver.FAFont();

                    // Each font gets a fresh upper-case GUID, so the same stored font has a
                    // different Gid every time this view model is built.
                    fa.gid = System.Guid.NewGuid().ToString().ToUpper();
                    fa.libraryGID = clib.gid;
                    fa.libraryName = clib.itemDisplayName;
                    fa.itemDisplayName = f.fontName;
                    fa.fontType = f.type;

                    // The stored path may carry a printer font name after a '|'. For example,
                    // "C:\Fonts\a.ttf|Printer A" gives fontPath "C:\Fonts\a.ttf", fontFileName
                    // "a.ttf" and fontPrinterFontName "Printer A". Without a '|' the whole string
                    // is the path.
                    string[] tokens = f.fontFilePath.Split('|');
                    fa.fontPath = tokens[0];

                    if (tokens.Count() > 1)
                    {
                        fa.fontPrinterFontName = tokens[1];
                    }

                    fa.fontFileName = Path.GetFileName(fa.fontPath);                                        
                    // Font types are shown in parentheses: "TrueType" becomes "(TrueType)", and a
                    // value already starting with "(" is left as is.
                    if ( ! fa.fontType.StartsWith("("))
                    {
                        fa.fontType = "(" + fa.fontType + ")";
                    }
                    fa.fontFoundry = f.foundry;
                    fa.familyDisplayName = f.fontFamily;

                    clib.Fonts.Add(fa);
                }

                libs.Add(clib);
            }

            this.Libraries = CollectionViewSource.GetDefaultView(libs);

            // Sorting goes by the itemDisplayName property of the library objects placed in the
            // view.
            this.Libraries.SortDescriptions.Add(new System.ComponentModel.SortDescription("itemDisplayName", ListSortDirection.Ascending));

            FapProperties.Instance.Caption = "Select the fonts and/or libraries you want to add";
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Open;

            return;
        }

        private void OnOk()
        {
            var fonts = new List<cayenne.fapserver.FAFont>();

            foreach (cayenne.fapserver.FALibrary lib in this.Libraries)
            {
                // A library checked true contributes all its fonts. One that is false or null
                // (mixed) contributes only the fonts checked true.
                if (lib.IsChecked == true)
                {
                    foreach (cayenne.fapserver.FAFont f in lib.Fonts)
                    {
                        fonts.Add(f);
                    }
                }
                else
                {
                    foreach (cayenne.fapserver.FAFont f in lib.Fonts)
                    {
                        if (f.IsChecked == true)
                        {
                            fonts.Add(f);
                        }
                    }
                }
            }

            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
            // The list goes out with the event after the window state is set to Closed, and it may
            // be empty.
            this.eventAggregator.GetEvent<ClosePopupEvent>().Publish(fonts);

            return;
        }

        private void OnCancel()
        {
            FapProperties.Instance.WindowState = Xceed.Wpf.Toolkit.WindowState.Closed;
        }

        private void OnChecked(IEntity entity)
        {
            if (DonotUpdate == false)
            {
                DonotUpdate = true;
                var libs = Libraries.SourceCollection as Libraries;

                if (entity is cayenne.fapserver.FAFont)
                {
                    cayenne.fapserver.FAFont font = entity as cayenne.fapserver.FAFont;

                    // The font's libraryGID must match exactly one library, otherwise Single
                    // throws.
                    ILibrary possibleLibrary = (from l in libs where l.Gid == font.libraryGID select l).Single<ILibrary>();
                    bool? result = null;

                    bool allChecked = true;
                    bool allNotChecked = true;
                    foreach (var f in possibleLibrary.Fonts)
                    {
                        allChecked = allChecked && f.IsChecked == true;
                        allNotChecked = allNotChecked && f.IsChecked == false;
                    }

                    // Tri-state result: all fonts checked gives true, none checked gives false,
                    // and a mix leaves null. For example, two of three checked gives null. A
                    // library with no fonts counts as all checked.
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
                        // Every font takes the library's state, including null.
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
