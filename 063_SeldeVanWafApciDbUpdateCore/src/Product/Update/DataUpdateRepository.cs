namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Baf.Utility.Tracing;
    using DatabaseFiles;

    /// <summary>
    /// The repository for data updates related to product data.
    /// </summary>
    class DataUpdateRepository : IDataUpdateRepository {
        private static readonly IDictionary<string, IDataUpdate> PersistedDataUpdates = new Dictionary<string, IDataUpdate>();

        private readonly IDatabaseFilesFacade databaseFilesFacade;

        /// <summary>
        /// Initializes all dataupdates persisted in the various instances of the class.
        /// </summary>
        public static void Initialize() {
            PersistedDataUpdates.Clear();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdateRepository"/> class.
        /// </summary>
        /// <param name="databaseFilesFacade">The <see cref="IDatabaseFilesFacade"/> used to determine the paths
        /// to different data update caches.</param>
        public DataUpdateRepository(IDatabaseFilesFacade databaseFilesFacade) {
            if(databaseFilesFacade == null) {
                throw new ArgumentNullException("databaseFilesFacade");
            }

            this.databaseFilesFacade = databaseFilesFacade;
        }

        /// <summary>
        /// Build a a new <see cref="IDataUpdate"/>.
        /// </summary>
        /// <returns>The builder for the new <see cref="IDataUpdate"/>.</returns>
        public IDataUpdateBuilder BuildNewUpdate() {
            return new DataUpdateBuilder();
        }

        /// <summary>
        /// Gets the cached <see cref="IDataUpdate"/>.
        /// </summary>
        /// <returns>The cached <see cref="IDataUpdate"/> if any, otherwise null.</returns>
        public IDataUpdate GetUpdate() {
            Tracer.TraceVerboseEntered();

            string path = this.GetAndValidatePatchesPath();

            Tracer.TraceVerboseLeaving();

            if(!DataUpdateRepository.PersistedDataUpdates.ContainsKey(path)) {
                return null;
            }

            return DataUpdateRepository.PersistedDataUpdates[path];
        }

        /// <summary>
        /// Persists a <see cref="IDataUpdate"/>
        /// </summary>
        /// <param name="dataUpdate">The <see cref="IDataUpdate"/> to be persisted.</param>
        public void SaveUpdate(IDataUpdate dataUpdate) {
            Tracer.TraceVerboseEntered();
            try {
                if(dataUpdate == null) {
                    throw new ArgumentNullException("dataUpdate");
                }

                string path = this.GetAndValidatePatchesPath();
                if(dataUpdate.State == DataUpdateState.Downloaded) {
                    CopyUpdatePackageFiles(path, dataUpdate.UpdatePackages);
                } else {
                    DeleteProductUpdatePackages(dataUpdate, path);
                }
                DataUpdateRepository.PersistedDataUpdates[path] = dataUpdate;
            } finally {
                Tracer.TraceVerboseLeaving();
            }
        }

        private static void CopyUpdatePackageFiles(string targetDirectory, IEnumerable<DataUpdatePackage> updatePackages) {
            Tracer.TraceVerboseEntered();

            var successfulPackages = updatePackages.Where(package => package.Result.ResultCode == 0);

            foreach(var package in successfulPackages) {
                var newPath = System.IO.Path.Combine(targetDirectory, package.FidoId);
                package.MoveFileTo(newPath);
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Deletes the cached <see cref="IDataUpdate"/>.
        /// </summary>
        public void DeleteUpdate() {
            Tracer.TraceVerboseEntered();
            try {
                var dataUpdateToDelete = this.GetUpdate();
                if(dataUpdateToDelete == null) {
                    return;
                }

                string folder = this.GetAndValidatePatchesPath();
                DataUpdateRepository.PersistedDataUpdates.Remove(folder);

                DeleteProductUpdatePackages(dataUpdateToDelete, folder);
            } catch(Exception x) {
                Tracer.TraceException(x);
            } finally {
                Tracer.TraceVerboseLeaving();
            }
        }

        private string GetAndValidatePatchesPath() {
            Tracer.TraceVerboseEntered();
            string path = this.databaseFilesFacade.GetApciPlusFilesManager().GetPatchesPath();

            if(path == null) {
                Tracer.TraceVerboseLeaving();
                throw new InvalidOperationException("Path to patches is null.");
            }
            Tracer.TraceVerboseLeaving();
            return path;
        }

        /// <summary>
        /// Delete all update packages associated with an <see cref="DataUpdatePackage"/>.
        /// </summary>
        /// <param name="dataUpdateToDelete">The cached <see cref="DataUpdatePackage"/>.</param>
        /// <param name="folder">The folder where the cached <see cref="DataUpdatePackage"/> is.</param>
        private static void DeleteProductUpdatePackages(IDataUpdate dataUpdateToDelete, string folder) {
            Tracer.TraceVerboseEntered();

            var onDiskFilesToDelete = dataUpdateToDelete.UpdatePackages.Select(p => Path.Combine(folder, p.FidoId));
            foreach(var file in onDiskFilesToDelete) {
                if(File.Exists(file)) {
                    File.Delete(file);
                }
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
