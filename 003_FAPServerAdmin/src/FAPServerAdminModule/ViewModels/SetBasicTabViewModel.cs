/*
 * Backs the Basic tab for a set. It exposes the current set through Set and raises a change
 * notification whenever a set is assigned, so the tab's bindings refresh.
 */
using System.Reflection;
using DataContextInterfaces;
using FAPServerAdmin.Common.ViewModels;
using FAPServerAdminModule.Events;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;
using log4net;

namespace FAPServerAdminModule.ViewModels
{
    public class SetBasicTabViewModel : ViewModel
    {
        #region -- Private Members --
        private readonly IEventAggregator eventAggregator;
        private readonly IRegionManager regionManager;

        private ISet set;
        #endregion

        #region -- Protected Members --
        /// <summary>
        /// One logger per class, named after the declaring type.
        /// </summary>
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region -- Public Members --
        #region -- Properties --
        public string HeaderInfo { get { return "Basic"; } }

        /// <summary>
        /// There is no equality check, so assigning the same set again still raises the
        /// notification.
        /// </summary>
        public ISet Set
        {
            get { return set; }
            set
            {
                set = value;
                NotifyPropertyChanged("Set");
            }
        }
        #endregion

        #region -- Constructor --
        public SetBasicTabViewModel(IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            this.regionManager = regionManager;
            this.eventAggregator = eventAggregator;
        }
        #endregion
        #endregion
    }
}
