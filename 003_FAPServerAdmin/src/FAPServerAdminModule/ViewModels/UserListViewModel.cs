/*
 * Presents the server's users as a list sorted by DisplayName and keeps the selected entry
 * replaced by a fully loaded copy. Activate fetches all users on a background task, then on the UI
 * thread wraps them in a view, hooks the current-item handler through Connect, subscribes to
 * AddUserEvent and publishes the first selection. Each selection change unhooks the handler,
 * reloads that user by Gid off the UI thread, swaps the reloaded object into the source list, and
 * rehooks before publishing UserSelectedEvent. OnAdd creates or deletes a user through the same
 * context and list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.ComponentModel;
using System.Threading.Tasks;

using DataContextInterfaces;

using log4net;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Regions;

using FAPServerAdmin.Common;

using FAPServerAdminModule.Events;
using FAPServerAdminModule.Services;
using FAPServerAdminModule.Models;

using cayenne.fapserver;

namespace FAPServerAdminModule.ViewModels
{
    public class UserListViewModel : ContentViewModel<IUser>
    {
        #region Implementation

        private readonly IUserDataService dataService;

        [CLSCompliant(false)]
        public UserListViewModel(IUserDataService dataService, IRegionManager regionManager, IEventAggregator eventAggregator)
            : base(regionManager, eventAggregator)
        {
            this.dataService = dataService;
        }

        protected override void Connect()
        {
            base.Connect();

            // Only meaningful once Collection exists, which is why Activate calls Connect after
            // building the view.
            Collection.CurrentChanged += Collection_CurrentChanged;
        }

        protected override void Disconnect()
        {
            base.Disconnect();

            // Detaching keeps the list swap and Refresh in the reload continuation from
            // re-entering the selection handler.
            Collection.CurrentChanged -= Collection_CurrentChanged;
        }

        protected override void Activate()
        {
            FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving Users...");
            
            // Load the Users asynchronously
            var load = Task<List<IUser>>.Factory.StartNew
            ( 
                () => 
                {
                    // Runs on a thread-pool thread, so nothing in this lambda touches the view.
                    var users = context.GetUsers();
                    if (users.Count > 0)
                    {
                        IUser user = users[0];  // common practice to load 1 of these before assigning Collection
                        // Reads Groups and Permissions of the first user on the background thread
                        // and discards the values.
                        var groups = user.Groups;
                        var permissions = user.Permissions;
                    }

                    return users; 
                }
            );

            // FromCurrentSynchronizationContext captures the context of the thread calling
            // Activate, so this continuation runs there and may assign Collection.
            load.ContinueWith( (task) =>
                {
                    FapProgressBar.Instance.HideProgressBar();
                
                    // Collection is replaced with a new view, so Connect must follow this
                    // assignment to hook the new instance.
                    Collection = CollectionViewSource.GetDefaultView(new Users(task.Result));
                    Collection.SortDescriptions.Add(new SortDescription("DisplayName", ListSortDirection.Ascending));

                    Connect();

                    // The true flag keeps OnAdd strongly referenced until Deactivate unsubscribes
                    // it.
                    this.eventAggregator.GetEvent<AddUserEvent>().Subscribe(OnAdd, true);
                    
                    // For an empty list CurrentItem is null, and null is what gets published.
                    eventAggregator.GetEvent<UserSelectedEvent>().Publish(Collection.CurrentItem as IEntity);
                }, TaskScheduler.FromCurrentSynchronizationContext()
            );
        }

        protected override void Deactivate()
        {
            base.Deactivate();
            // Pairs with the Subscribe done in Activate's continuation.
            eventAggregator.GetEvent<AddUserEvent>().Unsubscribe(OnAdd);
        }

        protected void Collection_CurrentChanged(object sender, EventArgs args)
        {
            // A null current item, such as after the last user is removed, starts no reload.
            if (Collection.CurrentItem != null)
            {
                // Stays unhooked for the whole load; both exits of the continuation call Connect
                // again.
                Disconnect();

                IUser user = Collection.CurrentItem as IUser;

                FapProgressBar.Instance.ShowIndeterminateProgressBar("Retrieving User:  " + user.DisplayName);

                // Load the User asynchronously
                var load = Task<IUser>.Factory.StartNew
                ( 
                    () => 
                    {
                        // Get the Groups collection
                        user = context.GetUser(user.Gid);
                        var groups = user.Groups;
                        var permissions = user.Permissions;

                        return user; 
                    }
                );

                load.ContinueWith( (task) =>
                    {
                        FapProgressBar.Instance.HideProgressBar();
                        // On failure the list keeps the entry it already had and only the handler
                        // is re-attached.
                        if (task.IsFaulted)
                        {
                            Connect();
                            return;
                        }
                    
                        Users users = Collection.SourceCollection as Users;

                        // Removes the locally selected user and replaces it with the full copy just returned from the server
                        IUser oldUser = users.Single(u => u.Gid == task.Result.Gid);
                        // Single throws unless exactly one entry has the returned Gid; the index
                        // lets the new object take the old one's slot, keeping its position.
                        int index = users.IndexOf(oldUser);
                        users[index] = user;

                        Collection.Refresh();

                        Connect();

                        eventAggregator.GetEvent<UserSelectedEvent>().Publish(task.Result as IEntity);
                    }, TaskScheduler.FromCurrentSynchronizationContext()
                );
            }
        }

        /// <summary>
        /// add true creates a user, registers it with the context, appends it and selects it; add
        /// false deletes the current user from the context and the list.
        /// </summary>
        private void OnAdd(bool add)
        {
            Users users = Collection.SourceCollection as Users;

            if (add)
            {
                IUser newUser = context.CreateUser();
                context.UpdateObject(newUser);
                users.Add(newUser);
                // Moving currency here fires Collection_CurrentChanged, which reloads the new user
                // by Gid.
                Collection.MoveCurrentTo(newUser);
                
                Collection.Refresh();
            }
            else
            {
                (Collection.CurrentItem as IEntity).IsDirty = false;
                context.DeleteObject(Collection.CurrentItem as IEntity);
                users.Remove(Collection.CurrentItem as IUser);
            }
        }

        /// <summary>
        /// One logger per class, resolved from the declaring type.
        /// </summary>
        protected static ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
