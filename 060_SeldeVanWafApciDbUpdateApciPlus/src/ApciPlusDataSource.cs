/*
 * Wraps a Tea2PlusData store, opened by path, behind a small interface. Callers use it to get
 * update commands, the last local update time, the pre-release flag and update requests without
 * touching the library type. The repository opens a new store on each GetDataSource call and hands
 * it to the wrapper, which then owns it and disposes it. Each query first checks that the wrapper
 * is not disposed and then that it holds a store, so a call after Dispose raises
 * ObjectDisposedException rather than a null dereference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torronix.ApciPlus.Architecture.Commands;

namespace SeldeVan.Waf.ApciDbUpdate.ApciPlus
{
    /// <summary>
    /// ProductData takes this interface in its constructor, so a different way of opening stores
    /// can be supplied.
    /// </summary>
    public interface ITea2PlusDataSourceRepository
    {
        ITea2PlusDataSource GetDataSource(string path);
    }

    public interface ITea2PlusDataSource : IDisposable
    {
        IDataSourceUpdate GetDataSourceUpdateCommand();

        DateTime? GetLastUpdateTime();

        bool IsPreReleaseDataSource();

        IEnumerable<string> GetUpdateRequests(IEnumerable<string> contexts, IEnumerable<string> languages);
    }

    internal class ApciPlusDataSourceRepository : ITea2PlusDataSourceRepository
    {
        public ITea2PlusDataSource GetDataSource(string path)
        {
            var dataSource = Torronix.ApciPlusData.Tea2PlusData.GetDataSource(path);
            // The wrapper now owns the opened store, so the caller must dispose the returned
            // object; ProductData does this with using blocks.
            return new ApciPlusDataSource(dataSource);
        }
    }

    internal class ApciPlusDataSource : ITea2PlusDataSource
    {
        public ApciPlusDataSource(Torronix.ApciPlusData.Tea2PlusData dataSource)
        {
            this.dataSource = dataSource;
            disposed = false;
        }

        public IDataSourceUpdate GetDataSourceUpdateCommand()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ApciPlusDataSource was disposed.");
            }

            if (null == dataSource)
            {
                throw new InvalidOperationException("No ApciPlusDataSource.");
            }

            // A new command is built on every call, bound to the wrapped store.
            return new Torronix.ApciPlusData.DataSourceUpdate { DataSource = dataSource };
        }

        public DateTime? GetLastUpdateTime()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ApciPlusDataSource was disposed.");
            }

            if (null == dataSource)
            {
                throw new InvalidOperationException("No ApciPlusDataSource.");
            }

            var lastUpdate = dataSource.GetLastUpdate();
            // A store with no recorded update yields null, which ProductData.GetLastUpdate turns
            // into DateTime.MinValue.
            if (null == lastUpdate)
            {
                return null;
            }

            return lastUpdate.LocalUpdateTime;
        }

        public bool IsPreReleaseDataSource()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ApciPlusDataSource was disposed.");
            }

            if (null == dataSource)
            {
                throw new InvalidOperationException("No ApciPlusDataSource.");
            }

            return dataSource.IsPreReleaseVerification();
        }

        public IEnumerable<string> GetUpdateRequests(IEnumerable<string> contexts, IEnumerable<string> languages)
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ApciPlusDataSource was disposed.");
            }

            if (null == dataSource)
            {
                throw new InvalidOperationException("No ApciPlusDataSource.");
            }

            // Both lists are sorted with the default string comparer before they are passed on.
            // OrderBy is deferred, so the sort runs when the store enumerates them, but a null
            // list throws ArgumentNullException here.
            contexts = contexts.OrderBy(x => x);
            languages = languages.OrderBy(x => x);
            return dataSource.GetUpdateRequests(contexts, languages);
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }

            if (null != dataSource)
            {
                dataSource.Dispose();
            }

            // Clearing the reference and setting the flag make a second Dispose do nothing and
            // make every later query throw ObjectDisposedException.
            dataSource = null;
            disposed = true;
        }

        private Torronix.ApciPlusData.Tea2PlusData dataSource;
        private bool disposed = false;
    }
}
