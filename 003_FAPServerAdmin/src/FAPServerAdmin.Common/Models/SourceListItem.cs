/*
 * Defines the source list's tree nodes. Each has a name, a kind, a data context and an observable
 * list of children, and notifies views when its name or selection changes. Type and DataContext
 * raise no notification, so a view bound to them does not see later changes.
 */
using System.Collections.ObjectModel;
using DataContextInterfaces;
using FAPServerAdmin.Common.ViewModels;

namespace FAPServerAdmin.Common.Models
{
    public enum SourceListItemType
    {
        Server,
        Users,
        Groups,
        Sets,
        Libraries,
        /// <summary>
        /// The singular names are aliases with the same values as the plural ones, so a Group test
        /// also matches a Groups node, and a switch cannot list both as cases.
        /// </summary>
        UserSettings = Users,
        Group = Groups,
        Set = Sets,
        Library = Libraries
    }

    /// <summary>
    /// An item of the source list: a server, or the users, groups, sets or libraries of a connected
    /// server, all reached through the server's data context.
    /// </summary>
    public class SourceListItem : ViewModel
    {
        private string displayName;
        private bool isSelected;

        public SourceListItem()
        {
            // Every constructor, including a subclass's, runs this one, and the setter is private,
            // so Items is never null and stays the same instance; children are added in place.
            Items = new ObservableCollection<SourceListItem>();
        }

        public SourceListItem(string displayName, SourceListItemType type, IDataContext dataContext)
            : this()
        {
            DisplayName = displayName;
            Type = type;
            DataContext = dataContext;
        }

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; NotifyPropertyChanged("DisplayName"); }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; NotifyPropertyChanged("IsSelected"); }
        }

        public SourceListItemType Type { get; set; }

        public IDataContext DataContext { get; set; }

        public ObservableCollection<SourceListItem> Items { get; private set; }
    }
}
