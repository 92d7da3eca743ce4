/*
 * Edits a single set in response to events: it opens a font chooser in the child window region,
 * adds fonts returned by the popup, removes fonts, and saves through the set's data context.
 * Subscriptions exist only between Activate and Deactivate, and Deactivate also drops the current
 * set. Each edit marks the set dirty and a save clears the flag, with the wait cursor shown around
 * the slower steps.
 */
namespace FAPServerAdminModule.ViewModels {
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Input;
  using cayenne.fapserver;
  using DataContextInterfaces;
  using FAPServerAdmin.Common.ViewModels;
  using Microsoft.Practices.Prism.PubSubEvents;
  using Microsoft.Practices.Prism.Regions;
  using Microsoft.Practices.ServiceLocation;
  using Events;
  using Models;
  using Views;

  public class SetInspectorViewModel : ViewModel {
    private ISet set;
    private readonly IRegionManager regionManager;
    private readonly IEventAggregator eventAggregator;

    public ISet Set {
      get { return this.set; }
      set {
        this.set = value;
        NotifyPropertyChanged("Set");
      }
    }

    public SetInspectorViewModel(IRegionManager regionManager, IEventAggregator eventAggregator) {
      this.regionManager = regionManager;
      this.eventAggregator = eventAggregator;
    }

    protected override void Activate() {
      // The true argument keeps a strong reference to each handler, so it stays subscribed until
      // Deactivate unsubscribes it.
      this.eventAggregator.GetEvent<ClosePopupEvent>().Subscribe(this.ClosePopup, true);
      this.eventAggregator.GetEvent<AddFontsToSetEvent>().Subscribe(this.OnAddFontsToSet, true);
      this.eventAggregator.GetEvent<RemoveFontFromSetEvent>().Subscribe(this.OnRemoveFontFromSet, true);
      this.eventAggregator.GetEvent<SaveEvent>().Subscribe(this.OnSave, true);
    }

    protected override void Deactivate() {
      this.eventAggregator.GetEvent<ClosePopupEvent>().Unsubscribe(this.ClosePopup);
      this.eventAggregator.GetEvent<AddFontsToSetEvent>().Unsubscribe(this.OnAddFontsToSet);
      this.eventAggregator.GetEvent<RemoveFontFromSetEvent>().Unsubscribe(this.OnRemoveFontFromSet);
      this.eventAggregator.GetEvent<SaveEvent>().Unsubscribe(this.OnSave);
      this.set = null;
    }

    private void ClosePopup(object sender) {
      // ClosePopupEvent is shared by several popups, so only a list of fonts is applied and any
      // other payload is ignored. An empty list leaves IsDirty unchanged because the flag is set
      // inside the loop.
      if (sender is List<IFont>) {
        List<IFont> list = sender as List<IFont>;
        foreach (IFont font in list) {
          this.Set.AddToFonts(font);
          this.Set.IsDirty = true;
        }
      }
    }

    private void OnAddFontsToSet(ISet set) {
      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;
      IRegion region = regionManager.Regions["ChildWindowRegion"];

      // Any earlier chooser under this name is removed so a freshly resolved view can be added
      // under the same name.
      var view = region.GetView("FontListView");
      if (view != null) {
        region.Remove(view);
      }

      view = ServiceLocator.Current.GetInstance<FontChooserListView>();
      region.Add(view, "FontListView");
      region.Activate(view);

      Mouse.OverrideCursor = null;
    }

    private void OnRemoveFontFromSet(IFont font) {
      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

      this.Set.RemoveFromFonts(font);
      this.Set.IsDirty = true;

      Mouse.OverrideCursor = null;
    }

    private void OnSave(object empty) {
      Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

      // Saves the whole set through its own data context, then clears the dirty flag.
      this.Set.DataContext.UpdateObject(this.Set);
      this.Set.IsDirty = false;

      Mouse.OverrideCursor = null;
    }
  }
}
