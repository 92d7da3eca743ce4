/*
 * Backs the Libraries tab of a group. Assigning Group sorts the group's library collection by
 * display name. The add and remove commands only publish events: adding asks for a library chooser
 * with a null payload, and removing passes on the chosen library. The group inspector performs the
 * actual change.
 */
using System;
using System.Windows.Input;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using FAPServerAdminModule.Views;
using cayenne.fapserver;
using log4net;
using System.ComponentModel;
using System.Windows.Data;

namespace FAPServerAdminModule.ViewModels
{
    public class GroupLibrariesTabViewModel : ViewModel
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;
        private FAGroup group;

        public string HeaderInfo
        {
            get
            {
                return "Libraries";
            }
        }
        public ICommand AddCommand { get; private set; }
        public ICommand RemoveCommand { get; private set; }

        [CLSCompliant(false)]
        public FAGroup Group
        {
            get { return group; }

            set
            {
                group = value;
                if (group != null)
                {
                    // The sort is applied to the default view of the library collection, which is
                    // the view that a list bound to that collection shows. It is added anew each
                    // time a non-null group is assigned.
                    var coll = CollectionViewSource.GetDefaultView(group.Libraries);
                    coll.SortDescriptions.Add(new SortDescription("itemDisplayName", ListSortDirection.Ascending));
                }
                NotifyPropertyChanged("Group");
            }
        }

        public GroupLibrariesTabViewModel(IRegionManager regionManager,
                                            IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;

            AddCommand = new DelegateCommand(OnAdd);
            RemoveCommand = new DelegateCommand<FALibrary>(OnRemove);
        }
        #region Private

        private void OnAdd()
        {
            // The payload is null because the subscribing handler opens a chooser and ignores its
            // argument.
            eventAggregator.GetEvent<AddLibrariesToGroupEvent>().Publish(null);
        }

        private void OnRemove(FALibrary library)
        {
            // The library reaches the inspector, which removes it from the group and marks the
            // group dirty.
            eventAggregator.GetEvent<RemoveLibraryFromGroupEvent>().Publish(library);
        }
        #endregion
        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
