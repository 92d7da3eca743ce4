/*
 * Gets libraries from any IDataContext and sorts the returned list in place by display name, using
 * culture-sensitive comparison. It then wraps that list in a Libraries collection.
 */
using System;
using System.Collections.Generic;
using cayenne.fapserver;
using FAPServerAdminModule.Models;
using dradetec.foundation;
using DataContextInterfaces;

namespace FAPServerAdminModule.Services
{
    public class LibraryDataService : ILibraryDataService
    {
        public Libraries Load(IDataContext context)
        {
            List<ILibrary> libraries = context.GetLibraries();
            libraries.Sort(delegate(ILibrary x, ILibrary y) { return String.Compare(x.DisplayName, y.DisplayName); });

            return new Libraries(libraries);
        }
    }
}
