/*
 * Declares the contracts that entity classes and a data store implement: one shape shared by every
 * record, one interface per kind of record, and a data context that fetches, creates, updates and
 * deletes records. Relationships are exposed as ObservableCollection properties so bound views see
 * changes, and each comes with AddTo/RemoveFrom methods for changing it. Every entity carries an
 * IDataContext reference through IEntity, and the context's Get methods take the same string gid
 * that entities expose as Gid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DataContextInterfaces
{
    /// <summary>
    /// Shared by every record type. Every member here has both a getter and a setter, so any holder
    /// of an entity can change its key, dirty flag or context.
    /// </summary>
    public interface IEntity
    {
        string Gid { get; set; }
        string DisplayName { get; set; }
        bool IsDirty { get; set; }
        bool DeferSave { get; set; }
        IDataContext DataContext { get; set; }
    }

    public interface IUser : IEntity
    {
        ObservableCollection<IGroup> Groups { get; }
        ObservableCollection<IPermission> Permissions { get; }
        void AddToPermissions(IPermission permission);
        void RemoveFromPermissions(IPermission permission);
        void AddToGroups(IGroup group);
        void RemoveFromGroups(IGroup group);
    }

    public interface IGroup : IEntity
    {
        ObservableCollection<IUser> Users { get; }
        ObservableCollection<ISet> Sets { get; }
        ObservableCollection<ILibrary> Libraries { get; }
        ObservableCollection<IPermission> Permissions { get; }
        void RemoveFromLibraries(ILibrary library);
        void RemoveFromUsers(IUser user);
        void RemoveFromSets(ISet set);
        void AddToUsers(IUser user);
        void AddToSets(ISet set);
        void AddToLibraries(ILibrary library);
        void AddToPermissions(IPermission permission);
        void RemoveFromPermissions(IPermission permission);
    }

    public interface ILibrary : IEntity
    {
        ObservableCollection<IFont> Fonts { get; }
        ObservableCollection<IGroup> Groups { get; }
        ObservableCollection<IFontLicense> FontLicenses { get; }
        List<object> UpdateActions { get; set; }
        bool IsSelected { get; set; }
        /// <summary>
        /// Nullable, so the check state has three values: true, false or null.
        /// </summary>
        bool? IsChecked { get; set; }
        void RemoveFromFonts(IFont font);
    }

    public interface ISet : IEntity
    {
        ObservableCollection<IFont> Fonts { get; }
        ObservableCollection<IGroup> Groups { get; }
        ObservableCollection<IUser> Users { get; }
        string ParentId { get; set; }
        void AddToFonts(IFont font);
        void RemoveFromFonts(IFont font);
    }

    public interface IFont : IEntity
    {
        bool IsSelected { get; set; }
        bool? IsChecked { get; set; }
    }

    public interface IFontLicense : IEntity
    {
    }

    public interface IPermission : IEntity
    {
        bool IsSelected { get; set; }
        bool IsEnabled { get; set; }
    }

    public interface IDataContext
    {
        string DisplayName { get; set; }
        void AssignContext(object objects);
        /// <summary>
        /// Takes the runtime type plus a gid and returns object, so callers must cast the result
        /// themselves.
        /// </summary>
        object FetchObject(Type classType, string gid);
        IEntity UpdateObject(object obj);
        void DeleteObject(object obj);
        List<IUser> GetUsers();
        IUser GetUser(string gid);
        IUser CreateUser();
        List<IGroup> GetGroups();
        IGroup GetGroup(string gid);
        IGroup CreateGroup();
        List<ISet> GetSets();
        ISet GetSet(string gid);
        /// <summary>
        /// The parent is optional, so CreateSet() with no argument passes null.
        /// </summary>
        ISet CreateSet(ISet parentSet = null);
        List<ILibrary> GetLibraries();
        ILibrary GetLibrary(string gid);
        ILibrary CreateLibrary();
    }
}
