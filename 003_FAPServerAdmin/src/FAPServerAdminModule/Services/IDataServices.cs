/*
 * Contracts for the module's data loaders. One manages the saved server list with load, add,
 * remove and save; the others each load one kind of item from a given data context. Libraries
 * accept any IDataContext and client libraries a ClientDataContext; users, groups, sets and
 * permissions require an FAServerDataContext.
 */
using System.Collections.Generic;
using cayenne.fapserver;
using DataContextInterfaces;
using FAPLibrarian;
using FAPServerAdmin.Common.Models;

namespace FAPServerAdminModule.Services
{
    public interface IServerDataService
    {
        Models.Servers Load();
        void RemoveServer(Server server);
        Server AddServer(Server server);
        void Save();
    }

    public interface IUserDataService
    {
        Models.Users Load(FAServerDataContext context);
    }

    public interface IGroupDataService
    {
        Models.Groups Load(FAServerDataContext context);
    }

    public interface ISetDataService
    {
        Models.Sets Load(FAServerDataContext context);
    }

    public interface ILibraryDataService
    {
        Models.Libraries Load(IDataContext context);
    }

    public interface IClientLibraryDataService
    {
        List<FAPLibrary> Load(ClientDataContext context);
    }

    public interface IPermissionDataService
    {
        List<FAPermission> Load(FAServerDataContext context);
    }
}
