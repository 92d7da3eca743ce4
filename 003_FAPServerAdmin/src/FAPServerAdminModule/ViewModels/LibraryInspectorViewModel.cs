/*
 * Coordinates editing of one library. While active, it listens for events that add or remove
 * fonts, deliver the chooser popup's result, save, and report a finished font upload. Adds and
 * removals change the library's font list and mark it dirty. OnSave pulls pending font additions
 * out of the library's update actions, saves the rest, and sends any added fonts to FapTransporter
 * with DeferSave set. When the upload completes, DeferSave is cleared and SaveEvent is published
 * again, so OnSave runs a second time with those additions already gone.
 */
using FAPServerAdmin.Common;
using FAPServerAdmin.Common.Dialogs;
using FAPServerAdmin.Common.ViewModels;
using FAPLibrarian;
using cayenne.fapserver;
using cayenne.fapserver.auto;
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
using dradetec.foundation;
using dradetec.eof;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace FAPServerAdminModule.ViewModels
{
    public class LibraryInspectorViewModel : ViewModel
    {
        ILibrary library;
        private ObservableCollection<string> groupingColumns = new ObservableCollection<string>();
        readonly IRegionManager regionManager;
        readonly IEventAggregator eventAggregator;


        public ILibrary Library
        {
            get { return this.library;}
            set
            {
                this.library = value;
                this.NotifyPropertyChanged("Library");
            }
        }

        public LibraryInspectorViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
        }

        protected override void Activate()
        {
            // Subscribing with keepSubscriberReferenceAlive true holds strong references, so the
            // matching Unsubscribe calls in Deactivate are what release this view model.
            eventAggregator.GetEvent<ClosePopupEvent>().Subscribe(ClosePopup, true);
            eventAggregator.GetEvent<AddClientFontsToLibraryEvent>().Subscribe(OnAddFontsToLibrary, true);
            eventAggregator.GetEvent<RemoveFontFromLibraryEvent>().Subscribe(OnRemoveFontFromLibrary, true);
            eventAggregator.GetEvent<SaveEvent>().Subscribe(OnSave, true);
            eventAggregator.GetEvent<UploadFontsToLibraryCompleteEvent>().Subscribe(UploadFontsToLibraryComplete, true);
        }

        protected override void Deactivate()
        {
            eventAggregator.GetEvent<ClosePopupEvent>().Unsubscribe(ClosePopup);
            eventAggregator.GetEvent<AddClientFontsToLibraryEvent>().Unsubscribe(OnAddFontsToLibrary);
            eventAggregator.GetEvent<RemoveFontFromLibraryEvent>().Unsubscribe(OnRemoveFontFromLibrary);
            eventAggregator.GetEvent<SaveEvent>().Unsubscribe(OnSave);
            eventAggregator.GetEvent<UploadFontsToLibraryCompleteEvent>().Unsubscribe(UploadFontsToLibraryComplete);
            // Clearing Library drops the edited entity once the view is inactive; any handler
            // still reached afterwards would find it null.
            Library = null;
        }

        private void ClosePopup(object sender)
        {
            // Only a List<FAFont> payload is acted on; the same event also carries other payloads,
            // such as library lists, which pass through untouched.
            if (sender is List<FAFont>)
            {
                var list = sender as List<FAFont>;
                foreach (var font in list)
                {
                    // Fonts already in the library are skipped, so a font chosen twice, or listed
                    // twice, is added only once.
                    if (!Library.Fonts.Contains(font))
                        (Library as FALibrary).addToFonts(font);
                }
                // The library is flagged dirty even when every chosen font was already present.
                Library.IsDirty = true;
            }
        }

        private void OnAddFontsToLibrary(ILibrary library)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            IRegion region = this.regionManager.Regions["ChildWindowRegion"];
            // Any earlier chooser view registered as ClientFontListView is removed first so the
            // region never holds two, then a fresh one is resolved from the service locator and
            // activated.
            object view = region.GetView("ClientFontListView");
            if (view != null)
                region.Remove(view);
            view = ServiceLocator.Current.GetInstance<ClientFontChooserListView>();
            region.Add(view, "ClientFontListView");
            region.Activate(view);
            Mouse.OverrideCursor = null;
        }

        private void OnRemoveFontFromLibrary(IFont font)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            this.Library.RemoveFromFonts(font);
            Library.IsDirty = true;
            Mouse.OverrideCursor = null;
        }

        private void OnSave(IEntity ignore)
        {
            var context = this.Library.DataContext;
            // IsDirty is cleared before the save runs.
            this.Library.IsDirty = false;
            var updateArgumentList = new DRADETECArray();
            if (this.Library.UpdateActions != null)
            {
                var list = Library.UpdateActions;
                var fontAdds = new List<object>();
                // Example: actions [add font A, rename, add font B] give an upload list [A, B] and
                // leave [rename]; matches are removed after the loop, since removing inside the
                // index loop would skip entries.
                for (var i = 0; i < Library.UpdateActions.Count; i++)
                {
                    var updateAction = (IDDEOBaseUpdate)list[i];
                    if (updateAction.isAddTo() && updateAction.Argument is IFont)
                    {
                        updateArgumentList.addObject(updateAction.Argument);
                        fontAdds.Add(updateAction);
                    }
                }
                fontAdds.ForEach(a => Library.UpdateActions.Remove(a));
                // The library is saved without its font additions, before the upload starts; the
                // transporter sends those fonts separately.
                context.UpdateObject(this.Library);
                if (updateArgumentList.count() > 0)
                {
                    // DeferSave stays true until UploadFontsToLibraryComplete resets it.
                    this.Library.DeferSave = true;
                    var transporter = new FapTransporter(context as FAServerDataContext, eventAggregator);
                    transporter.UploadFontsToLibrary(Library as FALibrary, updateArgumentList);
                }
            }
            else
            {
                context.UpdateObject(this.Library);
            }
        }

        private void UploadFontsToLibraryComplete(IEntity inLibrary)
        {
            inLibrary.DeferSave = false;
            // OnSave ignores its argument and saves this.Library, whose font additions were
            // already removed, so this second save does not start another upload.
            eventAggregator.GetEvent<SaveEvent>().Publish(inLibrary);
        }
    }
}
