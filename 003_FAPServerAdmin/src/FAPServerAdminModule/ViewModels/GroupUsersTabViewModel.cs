/*
 * Backs the Users tab of a group. Setting Group only stores it and raises a change notice. The add
 * command publishes AddUsersToGroupEvent with a null payload, so the group inspector opens the
 * user chooser. The remove command publishes the user it receives, and the inspector removes that
 * user from the group and marks the group dirty. Users picked in the chooser come back to the
 * inspector, not to this tab.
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

namespace FAPServerAdminModule.ViewModels
{
    public class GroupUsersTabViewModel : ViewModel
    {
        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;
        private FAGroup group;

        public string HeaderInfo
        {
            get
            {
                return "Users";
            }
        }

        [CLSCompliant(false)]
        public FAGroup Group
        {
            get { return group; }

            set
            {
                group = value;
                NotifyPropertyChanged("Group");
            }
        }
        public ICommand AddCommand { get; private set; }
        public ICommand RemoveCommand { get; private set; }

        public GroupUsersTabViewModel(IRegionManager regionManager,
                                            IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;

            AddCommand = new DelegateCommand(OnAdd);
            // The remove command is typed on FAUser, so its parameter reaches OnRemove as an
            // FAUser before it is published.
            RemoveCommand = new DelegateCommand<FAUser>(OnRemove);
        }
        #region Private

        private void OnAdd()
        {
            eventAggregator.GetEvent<AddUsersToGroupEvent>().Publish(null);
        }

        private void OnRemove(FAUser user)
        {
            eventAggregator.GetEvent<RemoveUserFromGroupEvent>().Publish(user);
        }
        #endregion
        protected static ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    }
}
