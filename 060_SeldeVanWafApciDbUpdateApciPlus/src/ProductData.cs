/*
 * Acts as the front end for one product database named by a path: it logs on with a stored
 * password, applies an encrypted update package, and reads the last update time, the pre-release
 * flag and revision requests. Every operation opens its own data source through the injected
 * repository and disposes it before returning. ApplyPatch turns the library's asynchronous update
 * into a blocking call: it starts the command, then waits either on an AutoResetEvent that
 * OnAsyncOpCompleted sets or on the cancellation token. The completion arguments pass through an
 * instance field, so calls to ApplyPatch on one instance must not overlap.
 */
using Torronix.ApciPlus;
using Torronix.ApciPlus.DataUpdatePackage;
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Threading;
using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.ApciPlus
{
    public enum DatabaseType
    {
        DtR = 0,
        OtD = 1,
    }

    public interface IDataSourceUpdateProgressCallback
    {
        void ProgressChanged(int progressPercentage);
    }

    public interface IProductData
    {
        string Path { get; }
        /// <summary>
        /// Must be non-empty before Logon is called, or Logon throws InvalidOperationException.
        /// </summary>
        string Password { get; set; }

        DatabaseType Type { get; }

        void Logon();

        ResultDetail ApplyPatch(byte[] patch, byte[] key, IDataSourceUpdateProgressCallback progressCallback, CancellationToken cancellationToken);

        TimeSpan GetLastUpdateAge();

        DateTime GetLastUpdate();

        bool IsPreReleaseDataSource();

        IEnumerable<string> GetRevisions(IEnumerable<string> contexts, IEnumerable<string> languages);

        IEnumerable<string> GetRevisions(string databasePath, IEnumerable<string> contexts, IEnumerable<string> languages);
    }

    public class ProductData : IProductData
    {
        public string Path { get; private set; }
        public string Password { get; set; }
        public DatabaseType Type { get; private set; }

        private readonly ITea2PlusDataSourceRepository dataSourceRepository;
        private readonly IDataUpdatePackageSerializer dataUpdatePackageSerializer;

        /// <summary>
        /// Holds the completion result of the running update. OnAsyncOpCompleted writes it and
        /// ApplyPatch reads it after the wait. It is reset to null before each run, so a result
        /// left over from an earlier call is never read.
        /// </summary>
        private System.ComponentModel.AsyncCompletedEventArgs dataSourceUpdateAsyncCompletedArgs;
        /// <summary>
        /// Starts unsignaled. Because it auto-resets, the wait that sees a completion also clears
        /// it, so the next ApplyPatch begins unsignaled again.
        /// </summary>
        private readonly AutoResetEvent dataSourceUpdateCompletion;

        /// <summary>
        /// Uses the library-backed repository and the default package serializer.
        /// </summary>
        public ProductData(string path, DatabaseType type)
            : this(path, type, new ApciPlusDataSourceRepository(), DataUpdatePackageSerializer.Default)
        {
        }

        public ProductData(string path, DatabaseType type, ITea2PlusDataSourceRepository dataSourceRepository, IDataUpdatePackageSerializer dataUpdatePackageSerializer)
        {
            this.Path = path;
            this.Type = type;
            this.dataSourceRepository = dataSourceRepository;
            this.dataUpdatePackageSerializer = dataUpdatePackageSerializer;

            this.dataSourceUpdateCompletion = new AutoResetEvent(false);
        }

        public void Logon()
        {
            Tracer.TraceVerboseEntered();

            if (string.IsNullOrEmpty(Password))
            {
                throw new InvalidOperationException("Missing APCI+ login information");
            }

            AuthorizationOffice.Reset();
            AuthorizationOffice.Login(Password);

            Tracer.TraceVerboseLeaving();
        }

        public ResultDetail ApplyPatch(byte[] patch, byte[] key, IDataSourceUpdateProgressCallback callback, CancellationToken cancellationToken)
        {
            Tracer.TraceVerboseEntered();

            // Create the patch
            Torronix.ApciPlus.DataUpdatePackage.IDataUpdatePackage dataPatch;

            // A package that fails to deserialize, or whose key cannot be set, ends here with
            // DeserializationException and the exception message; no data source is opened in that
            // case.
            try
            {
                dataPatch = dataUpdatePackageSerializer.Deserialize(patch);
                dataPatch.EncryptedSymmetricKey = key;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                Tracer.TraceVerboseLeaving();
                return new ResultDetail(ResultCode.DeserializationException, exception.Message);
            }

            // Get an update command
            using (var dataSource = dataSourceRepository.GetDataSource(Path))
            {
                var dataSourceUpdate = dataSource.GetDataSourceUpdateCommand();
                dataSourceUpdate.DataPatch = (Torronix.ApciPlus.Architecture.Commands.DataSourceUpdate.IDataPatch)dataPatch;
                // Both handlers are attached to this command only. Progress goes to
                // NotifyProgress, and completion goes to OnAsyncOpCompleted, which releases the
                // wait below.
                dataSourceUpdate.ProgressChanged += OnProgressChanged;
                dataSourceUpdate.AsyncOpCompleted += OnAsyncOpCompleted;

                try
                {
                    // The order here must match the switch: index 0 is completion and 1 is
                    // cancellation. If both are signaled, WaitAny returns the lower index, so a
                    // finished update counts as completed, not cancelled.
                    var handles = new[]
                    {
                        dataSourceUpdateCompletion,
                        cancellationToken.WaitHandle
                    };

                    dataSourceUpdateAsyncCompletedArgs = null;
                    Torronix.ApciPlus.Utilities.Async.CallingContext = null;
                    // The progress callback is handed to the command. NotifyProgress reports only
                    // when the progress event's UserState is such a callback, so this is the route
                    // by which it is expected to reach the caller.
                    dataSourceUpdate.ExecuteAsync(callback);

                    int index = WaitHandle.WaitAny(handles);
                    switch (index)
                    {
                        case 0:
                            break;
                        case 1:
                            // On cancellation the update is asked to stop, and the thread still
                            // waits for the completion event. This way the field read below holds
                            // the final arguments before the data source is disposed.
                            dataSourceUpdate.CancelAsync();
                            dataSourceUpdateCompletion.WaitOne();
                            break;
                        default:
                            Tracer.TraceVerboseLeaving();
                            throw new InvalidOperationException("Internal error during event handling.");
                    }

                    // Null arguments after the wait mean no completion was reported. The Exception
                    // thrown here is caught below and returned as UnknownError.
                    if (dataSourceUpdateAsyncCompletedArgs == null)
                    {
                        Tracer.TraceVerboseLeaving();
                        throw new Exception("Unknown result.");
                    }

                    if (dataSourceUpdateAsyncCompletedArgs.Error != null)
                    {
                        Tracer.TraceVerboseLeaving();
                        // Rethrowing the library's error lets the catch clauses below map its type
                        // to a specific ResultCode.
                        throw dataSourceUpdateAsyncCompletedArgs.Error;
                    }

                    bool cancelled = dataSourceUpdateAsyncCompletedArgs.Cancelled;
                    Tracer.TraceVerboseLeaving();
                    // A reported cancellation is a result, not an error: it yields
                    // DataUpdateCanceled with an empty message.
                    return new ResultDetail(cancelled ? ResultCode.DataUpdateCanceled : ResultCode.Success);
                }
                catch (Torronix.ApciPlus.Error.LoggedOutException exception)
                {
                    // Each library exception type maps to the ResultCode of the same name and
                    // carries its message; the general Exception clause comes last, so these
                    // specific types are matched first.
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.LoggedOutException, exception.Message);
                }
                catch (Torronix.ApciPlus.Error.LoggedInException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.LoggedInException, exception.Message);
                }
                catch (Torronix.ApciPlus.Error.DataUpdatePackageException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.DataUpdatePackageException, exception.Message);
                }
                catch (Torronix.ApciPlus.Error.DecryptionException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.DecryptionException, exception.Message);
                }
                catch (Torronix.ApciPlus.Error.SignedMessageVerificationException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.SignedMessageVerificationException, exception.Message);
                }
                catch (Torronix.ApciPlusData.Error.DataSourceUpdateException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.DataSourceUpdateException, exception.Message);
                }
                catch (Torronix.ApciPlus.Error.DecompressException exception)
                {
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.DecompressException, exception.Message);
                }
                catch (InvalidOperationException exception)
                {
                    // InvalidOperationException, including the internal error thrown by the switch
                    // default, is reported as UnknownError rather than as the
                    // InvalidOperationException code.
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.UnknownError, exception.Message);
                }
                catch (Exception exception)
                {
                    // Any other exception, such as the unknown-result case, also becomes
                    // UnknownError, so nothing raised inside the try escapes ApplyPatch.
                    Tracer.TraceException(exception);
                    Tracer.TraceVerboseLeaving();
                    return new ResultDetail(ResultCode.UnknownError, exception.Message);
                }
            }
        }

        protected void OnAsyncOpCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs args)
        {
            Tracer.TraceVerboseEntered();

            // The field is written before Set, so the ApplyPatch thread waiting on the event sees
            // the arguments once it wakes.
            dataSourceUpdateAsyncCompletedArgs = args;
            dataSourceUpdateCompletion.Set();

            Tracer.TraceVerboseLeaving();
        }

        protected void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs args)
        {
            // Null arguments are ignored rather than reported as zero progress.
            if (null != args)
            {
                this.NotifyProgress(args.UserState, args.ProgressPercentage);
            }
        }

        private void NotifyProgress(object userState, int progressPercentage)
        {
            Tracer.TraceVerboseEntered(new object[] { progressPercentage });
            // Progress is forwarded only when the user state is an
            // IDataSourceUpdateProgressCallback. With any other state, including null, the
            // percentage is only traced.
            IDataSourceUpdateProgressCallback callback = userState as IDataSourceUpdateProgressCallback;
            if (null != callback)
            {
                callback.ProgressChanged(progressPercentage);
            }
            Tracer.TraceVerboseLeaving();
        }

        public bool IsPreReleaseDataSource()
        {
            Tracer.TraceVerboseEntered();
            using (var dataSource = dataSourceRepository.GetDataSource(Path))
            {
                Tracer.TraceVerboseLeaving();
                // The flag is read before the using block exits, so the data source is still open
                // when it is queried.
                return dataSource.IsPreReleaseDataSource();
            }
        }

        public IEnumerable<string> GetRevisions(IEnumerable<string> contexts, IEnumerable<string> languages)
        {
            // Uses the database at Path; the overload below accepts any path and opens it through
            // the same repository.
            return GetRevisions(Path, contexts, languages);
        }

        public IEnumerable<string> GetRevisions(string databasePath, IEnumerable<string> contexts, IEnumerable<string> languages)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceBusinessTask("Requesting current revision board from Product Interface");
            try
            {
                using (var dataSource = dataSourceRepository.GetDataSource(databasePath))
                {
                    var result = dataSource.GetUpdateRequests(contexts, languages);
                    Tracer.TraceBusinessTask("Revision board received - OK");
                    Tracer.TraceVerboseLeaving();
                    return result;
                }
            }
            catch
            {
                // The failure is only traced and then rethrown unchanged, so callers see the
                // original exception.
                Tracer.TraceBusinessTask("Revision board received - NOK");
                Tracer.TraceVerboseLeaving();
                throw;
            }
        }

        public TimeSpan GetLastUpdateAge()
        {
            var lastUpdate = this.GetLastUpdate();
            // Both sides are local time, because GetLastUpdateTime reports the local update time.
            // With no recorded update, the MinValue fallback makes the age very large, so the
            // source looks long overdue.
            return DateTime.Now - lastUpdate;
        }

        public DateTime GetLastUpdate()
        {
            Tracer.TraceVerboseEntered();
            using (var dataSource = dataSourceRepository.GetDataSource(Path))
            {
                Tracer.TraceVerboseLeaving();
                var lastUpdateTime = dataSource.GetLastUpdateTime();
                // A null time means no update was recorded; it becomes DateTime.MinValue, so
                // callers never receive null.
                return lastUpdateTime ?? DateTime.MinValue;
            }
        }
    }
}
