/*
 * Reads the client libraries from the local database and wraps each one in an FAPLibrary, keeping
 * the database's order. The database is opened and closed around the one query, and the wrapping
 * happens after it is closed.
 */
using System.Collections.Generic;
using FAPLibrarian;

namespace FAPServerAdminModule.Services
{
    public class ClientLibraryDataService : IClientLibraryDataService
    {
        [System.CLSCompliant(false)]
        public List<FAPLibrary> Load(ClientDataContext context)
        {
            context.OpenDB();
            List<FAWLibrary> clientLibraries = context.GetClientLibraries();
            context.CloseDB();
            List<FAPLibrary> libraries = new List<FAPLibrary>();
            foreach (FAWLibrary fawLibrary in clientLibraries)
            {
                libraries.Add(new FAPLibrary(fawLibrary));
            }

            return libraries;
        }
    }
}
