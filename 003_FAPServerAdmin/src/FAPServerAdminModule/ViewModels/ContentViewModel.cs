/*
 * Generic base for list views whose items are entities of type T, shown through an
 * ICollectionView. It takes its data context from the ContentRegion and listens for SaveEvent and
 * RevertEvent payloads of type T. Because of this, every such view model for the same T refreshes
 * when one of them saves or reverts. When the current item is about to change while it is dirty,
 * the user is asked to save, discard or cancel. Connect and Disconnect attach and detach that
 * check for whatever Collection is set.
 */
using System.ComponentModel;
using DataContextInterfaces;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using System.Windows.Input;
using System.Windows;
using System.Collections.ObjectModel;
using System.Linq;
using System;

namespace FAPServerAdminModule.ViewModels
{
    using log4net;
    using System.Reflection;

    /// <summary>
    /// KeepAlive false removes the view from the region on deactivation, which is when Deactivate
    /// detaches handlers and subscriptions.
    /// </summary>
    [RegionMemberLifetime(KeepAlive = false)]
    public class ContentViewModel<T> : ViewModel
    {
        private ICollectionView collection;

        protected readonly IRegionManager regionManager;
        protected readonly IEventAggregator eventAggregator;
        protected readonly IDataContext context;

        public ICollectionView Collection
        {
            get
            {
                return this.collection;
            }

            protected set
            {
                collection = value;
                base.NotifyPropertyChanged("Collection");
            }
        }

        public ContentViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            if (eventAggregator == null)
            {
                throw new ArgumentNullException("eventAggregator");
            }

            if (regionManager == null)
            {
                throw new ArgumentNullException("regionManager");
            }

            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;

            // The filter passes only payloads of type T. The true argument keeps a strong
            // reference to this subscriber, so Deactivate must unsubscribe.
            this.eventAggregator.GetEvent<SaveEvent>().Subscribe(this.OnSave, ThreadOption.UIThread, true, (e) => e is T);
            this.eventAggregator.GetEvent<RevertEvent>().Subscribe(this.OnRevert, ThreadOption.UIThread, true, (e) => e is T);

            IRegion r = regionManager.Regions["ContentRegion"];

            // The ContentRegion's Context must already hold an IDataContext, otherwise context is
            // null.
            context = r.Context as IDataContext;
        }

        protected override void Deactivate()
        {
            this.Disconnect();
            this.eventAggregator.GetEvent<SaveEvent>().Unsubscribe(this.OnSave);
            this.eventAggregator.GetEvent<RevertEvent>().Unsubscribe(this.OnRevert);
        }

        protected virtual void Connect()
        {
            if (Collection != null)
            {
                // Derived classes call Connect after assigning Collection. Disconnect has to run
                // against the same view instance to remove the handler.
                Collection.CurrentChanging += new CurrentChangingEventHandler(Collection_CurrentChanging);
            }
        }

        protected virtual void Disconnect()
        {
            if (Collection != null)
            {
                Collection.CurrentChanging -= new CurrentChangingEventHandler(Collection_CurrentChanging);
            }
        }

        protected void Collection_CurrentChanging(object sender, CurrentChangingEventArgs args)
        {
            if (Collection.CurrentItem != null && (Collection.CurrentItem as IEntity).IsDirty)
            {
                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show("Do you want to save changes to the selected records", "FontAgent Pro", MessageBoxButton.YesNoCancel, MessageBoxImage.None);

                if (result == MessageBoxResult.Yes)
                {
                    this.SaveChanges();
                }
                else if (result == MessageBoxResult.No)
                {
                    this.RevertChanges();
                }
                else
                {
                    // Cancel keeps the current item in place with its unsaved changes.
                    args.Cancel = true;
                }
            }
        }

        protected void SaveChanges()
        {
            Mouse.OverrideCursor = Cursors.Wait;

            // The change is stored through the data context before SaveEvent goes out, so handlers
            // refresh from saved data.
            context.UpdateObject(Collection.CurrentItem as IEntity);

            eventAggregator.GetEvent<SaveEvent>().Publish(Collection.CurrentItem as IEntity);

            Mouse.OverrideCursor = null;
        }

        protected void RevertChanges()
        {
            eventAggregator.GetEvent<RevertEvent>().Publish(Collection.CurrentItem as IEntity);
        }

        private void OnSave(IEntity baseObject)
        {
            // Entities marked DeferSave skip the refresh.
            if (!baseObject.DeferSave)
            {
                Collection.Refresh();
            }

            return;
        }

        private void OnRevert(IEntity inItem)
        {
            Mouse.OverrideCursor = Cursors.Wait;

            IEntity item = inItem != null ? inItem : Collection.CurrentItem as IEntity;

            // The entity is fetched again by type and Gid and replaces the entry with the same Gid
            // in the source collection. That collection must be an ObservableCollection<T> holding
            // exactly one match.
            item = context.FetchObject(inItem.GetType(), item.Gid) as IEntity;

            ObservableCollection<T> c = Collection.SourceCollection as ObservableCollection<T>;

            T findT = (from f in c where (f as IEntity).Gid == item.Gid select f).Single<T>();

            int index = c.IndexOf(findT);

            // Both the fetched copy and the item still current are marked clean, so leaving the
            // selection does not prompt again.
            item.IsDirty = false;
            (Collection.CurrentItem as IEntity).IsDirty = false;

            c[index] = (T)item;

            Collection.Refresh();

            Mouse.OverrideCursor = null;

            return;
        }
    }
}
