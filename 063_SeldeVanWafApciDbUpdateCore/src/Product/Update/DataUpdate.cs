namespace SeldeVan.Waf.ApciDbUpdate.Core.Product.Update {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Baf.Utility.Tracing;
    using ApciPlus;

    /// <summary>
    /// <see cref="IDataUpdate"/> implementation. 
    /// </summary>
    class DataUpdate : IDataUpdate {
        private List<string> requestChecksums;
        private List<DataUpdatePackage> updatePackages;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdate"/> class.
        /// </summary>
        public DataUpdate() {
            this.requestChecksums = new List<string>();
            this.updatePackages = new List<DataUpdatePackage>();
        }

        /// <summary>
        /// Gets or sets the database type of the <see cref="DataUpdate"/>.
        /// </summary>
        public DatabaseType DatabaseType {  get; set; }

        /// <summary>
        /// Gets or sets the result of the <see cref="DataUpdate"/>.
        /// </summary>
        public DataUpdateResult UpdateResult { get; set; }

        /// <summary>
        /// Gets or sets the state of the <see cref="DataUpdate"/>.
        /// </summary>
        public DataUpdateState State { get; set; }

        /// <summary>
        /// Gets or sets all request checksums associated with an <see cref="DataUpdate"/>.
        /// </summary>
        public IEnumerable<string> RequestChecksums {
            get {
                return this.requestChecksums;
            }

            set {
                this.requestChecksums = new List<string>(value ?? Enumerable.Empty<string>());
            }
        }

        /// <summary>
        /// Gets or sets all update package information that are included in a <see cref="DataUpdate"/>.
        /// </summary>
        public IEnumerable<DataUpdatePackage> UpdatePackages {
            get {
                return this.updatePackages;
            }

            set {
                this.updatePackages = new List<DataUpdatePackage>(value ?? Enumerable.Empty<DataUpdatePackage>());
            }
        }

        /// <summary>
        /// Add new request checksum to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="checksum">The request checksum to be added.</param>
        public void AddRequestChecksum(string checksum) {
            this.requestChecksums.Add(checksum);
        }

        /// <summary>
        /// Add new update package information to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="updatePackage">The <see cref="DataUpdatePackage"/> to be added.</param>
        public void AddUpdatePackage(DataUpdatePackage updatePackage) {
            this.updatePackages.Add(updatePackage);
        }
    }

    /// <summary>
    /// <see cref="IDataUpdateBuilder"/> implementation.
    /// </summary>
    class DataUpdateBuilder : IDataUpdateBuilder {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdateBuilder"/> class.
        /// </summary>
        public DataUpdateBuilder() {
            this.DataUpdate = new DataUpdate();
            this.RequestChecksums = new List<string>();
            this.IsBuilt = false;
        }

        private bool IsBuilt { get; set; }

        private DataUpdate DataUpdate { get; set; }

        private IEnumerable<string> RequestChecksums { get; set; }

        /// <summary>
        /// Adds all request information to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="requests">The requests to be added.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/>.</returns>
        public IDataUpdateBuilder WithRequests(IEnumerable<string> requests) {
            ValidateNotBuilt();

            RequestChecksums = RequestChecksums.Union(requests != null ? requests.Select(GetHashCodeAsHexString) : Enumerable.Empty<string>());
            return this;
        }

        /// <summary>
        /// Adds all request checksums to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="requestChecksums">The request checksums to be added.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/>.</returns>
        public IDataUpdateBuilder WithRequestChecksums(IEnumerable<string> requestChecksums) {
            ValidateNotBuilt();

            RequestChecksums = RequestChecksums.Union(requestChecksums ?? Enumerable.Empty<string>());
            return this;
        }

        /// <summary>
        /// Adds update package information for one <see cref="DataUpdatePackage"/> to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="dataUpdatePackage">The <see cref="DataUpdatePackage"/>.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/>.</returns>
        public IDataUpdateBuilder WithDataUpdatePackage(DataUpdatePackage dataUpdatePackage) {
            ValidateNotBuilt();
            this.DataUpdate.AddUpdatePackage(dataUpdatePackage);
            return this;
        }

        /// <summary>
        /// Adds update package information for several <see cref="DataUpdatePackage"/> to a <see cref="DataUpdate"/>.
        /// </summary>
        /// <param name="dataUpdatePackages">All <see cref="DataUpdatePackage"/> to be added.</param>
        /// <returns>The <see cref="IDataUpdateBuilder"/>.</returns>
        public IDataUpdateBuilder WithDataUpdatePackages(IEnumerable<DataUpdatePackage> dataUpdatePackages) {
            ValidateNotBuilt();

            foreach(var downloadedPackage in dataUpdatePackages ?? Enumerable.Empty<DataUpdatePackage>()) {
                this.DataUpdate.AddUpdatePackage(downloadedPackage);
            }

            return this;
        }

        /// <summary>
        /// Set that a <see cref="DataUpdate"/> has failed due to an error during its update.
        /// </summary>
        /// <param name="resultCode">The error code describing why the update failed.</param>
        /// <param name="message">A message desrcibing why the update failed.</param>
        /// <returns>The built <see cref="DataUpdate"/>.</returns>
        public IDataUpdate UpdateFailed(int resultCode, string message) {
            ValidateNotBuilt();
            var result = new DataUpdateResult(resultCode, message);
            SetValues(result, DataUpdateState.Failed);
            this.IsBuilt = true;
            return this.DataUpdate;
        }

        /// <summary>
        /// Set that a <see cref="DataUpdate"/> has been successfully downloaded.
        /// </summary>
        /// <returns>The built <see cref="DataUpdate"/>.</returns>
        public IDataUpdate UpdateDownloaded() {
            ValidateNotBuilt();
            var result = DataUpdateResult.Success;
            SetValues(result, DataUpdateState.Downloaded);
            this.IsBuilt = true;
            return this.DataUpdate;
        }

        /// <summary>
        /// Set that a <see cref="DataUpdate"/> has been successfully installed.
        /// </summary>
        /// <returns>The built <see cref="DataUpdate"/>.</returns>
        public IDataUpdate UpdateInstalled() {
            ValidateNotBuilt();
            var result = DataUpdateResult.Success;
            SetValues(result, DataUpdateState.Installed);
            this.IsBuilt = true;
            return this.DataUpdate;
        }

        private void SetValues(DataUpdateResult result, DataUpdateState state) {
            this.DataUpdate.State = state;
            this.DataUpdate.UpdateResult = result;
            this.DataUpdate.RequestChecksums = new List<string>(this.RequestChecksums);
        }

        private static string GetHashCodeAsHexString(string r) {
            Tracer.TraceVerboseEntered();

            string hexString = (r == null) ? string.Empty : r.GetHashCode().ToString("X8");
            Tracer.TraceVerbose("hasCode=" + hexString);

            Tracer.TraceVerboseLeaving();
            return hexString;
        }

        /// <summary>
        /// Validates that the builder has not been built yet.
        /// </summary>
        private void ValidateNotBuilt() {
            if(this.IsBuilt) {
                throw new InvalidOperationException("Builder already processed.");
            }
        }
    }

    /// <summary>
    /// A <see cref="DataUpdateResult"/> containing a code and a message stating the result of
    /// failed operation against the database.
    /// </summary>
    public class DataUpdateResult {
        /// <summary>
        /// Gets the success constant.
        /// </summary>
        public static DataUpdateResult Success = new DataUpdateResult(0, string.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdateResult"/> class.
        /// </summary>
        /// <param name="resultCode">The code for why the operation failed.</param>
        /// <param name="message">A message describing why the operation failed.</param>
        public DataUpdateResult(int resultCode, string message) {
            this.ResultCode = resultCode;
            this.Message = message;
        }

        /// <summary>
        /// Gets the code for why the operation failed.
        /// </summary>
        public int ResultCode { get; private set; }

        /// <summary>
        /// Gets a message describing why the operation failed.
        /// </summary>
        public string Message { get; private set; }
    }

    /// <summary>
    /// Contains update package infomration that describes one update package, both if it has
    /// succeeded and what went wrong if it has failed.
    /// </summary>
    public class DataUpdatePackage {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdatePackage"/> class.
        /// </summary>
        /// <param name="fidoId">The fido id of the <see cref="DataUpdatePackage"/>.</param>
        /// <param name="path">The path to the update package.</param>
        /// <param name="key">The decryption key for the <see cref="DataUpdatePackage"/>.</param>
        public DataUpdatePackage(string fidoId, string path, byte[] key) 
            : this(fidoId, path, key, DataUpdateResult.Success) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdatePackage"/> class.
        /// </summary>
        /// <param name="fidoId">The fido id of the <see cref="DataUpdatePackage"/>.</param>
        /// <param name="resultCode">The result code describing why the update package update failed.</param>
        /// <param name="message">A message describing why the update package update failed.</param>
        public DataUpdatePackage(string fidoId, int resultCode, string message) 
            : this(fidoId, null, null, new DataUpdateResult(resultCode, message)) {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdatePackage"/> class.
        /// </summary>
        /// <param name="fidoId">The fido id of the <see cref="DataUpdatePackage"/>.</param>
        /// <param name="path">The path to the update package.</param>
        /// <param name="key">The decryption key for the <see cref="DataUpdatePackage"/>.</param>
        /// <param name="result">The <see cref="DataUpdateResult"/> for the <see cref="DataUpdatePackage"/>.</param>
        public DataUpdatePackage(string fidoId, string path, byte[] key, DataUpdateResult result) {
            this.FidoId = fidoId;
            this.Path = path;
            this.Key = key;
            this.Result = result;
        }

        /// <summary>
        /// Gets the fido id for the <see cref="DataUpdatePackage"/>.
        /// </summary>
        public string FidoId { get; private set; }

        /// <summary>
        /// Gets the path to the update package.
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// Gets the decryption key for the update package.
        /// </summary>
        public byte[] Key { get; private set; }

        /// <summary>
        /// Gets the <see cref="DataUpdateResult"/> for the <see cref="DataUpdatePackage"/>.
        /// </summary>
        public DataUpdateResult Result { get; private set; }

        /// <summary>
        /// Moves the dataupdate to new path. 
        /// Note: Should only be used when dataupdate has been succeeded.
        /// </summary>
        /// <param name="newPath">Path forthe new location for the update package.</param>
        public void MoveFileTo(string newPath) {
            if(string.IsNullOrEmpty(Path)) {
                throw new InvalidOperationException("Cannot move patch file that does not exists.");
            }
            System.IO.File.Move(Path, newPath);
            Tracer.TraceVerbose("Moved patch file from {0} to {1}.", Path, newPath);
            Path = newPath;
        }
    }
}
