// Stand-in for the APCI+ vendor library (Torronix.ApciPlus / Torronix.ApciPlusData): the product data
// source (a database file) with its revision, its update requests and the applying of data update
// packages, plus the login the updates need. The data source file this stand-in reads and writes:
//
//   <ApciPlusDataSource DatabaseVersion="1.0" DataUpdateVersion="1.0" Revision="12"
//                       PreReleaseVerification="false" LastUpdate="2020-01-01T00:00:00"
//                       PasswordSha256="hex (optional: the login password the updates need)"/>
//
// A data update package is (optionally gzip-compressed) XML:
//   <ApciDataUpdatePackage FromRevision="12" ToRevision="13" DataUpdateVersion="1.1"/>
// It applies to a data source at FromRevision and moves it to ToRevision.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Torronix.ApciPlus.Architecture.Commands.DataSourceUpdate;

namespace Torronix.ApciPlus.Error
{
    [Serializable] public class LoggedOutException : Exception { public LoggedOutException(string message) : base(message) { } }
    [Serializable] public class LoggedInException : Exception { public LoggedInException(string message) : base(message) { } }
    [Serializable] public class DataUpdatePackageException : Exception { public DataUpdatePackageException(string message, Exception inner) : base(message, inner) { } }
    [Serializable] public class DecryptionException : Exception { public DecryptionException(string message) : base(message) { } }
    [Serializable] public class SignedMessageVerificationException : Exception { public SignedMessageVerificationException(string message) : base(message) { } }
    [Serializable] public class DecompressException : Exception { public DecompressException(string message, Exception inner) : base(message, inner) { } }
    [Serializable] public class PhysicalDimensionDoesNotMatchException : Exception { public PhysicalDimensionDoesNotMatchException(string message) : base(message) { } }
    [Serializable] public class InvalidParameterRecordTypeInRelationException : Exception { public InvalidParameterRecordTypeInRelationException(string message) : base(message) { } }
}

namespace Torronix.ApciPlusData.Error
{
    [Serializable] public class DataSourceUpdateException : Exception { public DataSourceUpdateException(string message) : base(message) { } }
}

namespace Torronix.ApciPlus
{
    /// <summary>The APCI+ login of this process: data source updates need it.</summary>
    public static class AuthorizationOffice
    {
        private static readonly object Sync = new object();
        private static string password;

        public static void Reset()
        {
            lock (Sync)
            {
                password = null;
            }
        }

        public static void Login(string loginPassword)
        {
            if (string.IsNullOrEmpty(loginPassword))
            {
                throw new ArgumentException("A password is needed to log in.", "loginPassword");
            }

            lock (Sync)
            {
                if (password != null)
                {
                    throw new Error.LoggedInException("Already logged in.");
                }
                password = loginPassword;
            }
        }

        internal static string CurrentPassword
        {
            get
            {
                lock (Sync)
                {
                    return password;
                }
            }
        }
    }
}

namespace Torronix.ApciPlus.Utilities
{
    public static class Async
    {
        /// <summary>The synchronization context the asynchronous commands report on; null reports on a pool thread.</summary>
        public static SynchronizationContext CallingContext { get; set; }
    }
}

namespace Torronix.ApciPlus.Architecture.Commands.DataSourceUpdate
{
    /// <summary>The data patch a data source update applies.</summary>
    public interface IDataPatch
    {
    }
}

namespace Torronix.ApciPlus.Architecture.Commands
{
    public interface IDataSourceUpdate
    {
        IDataPatch DataPatch { get; set; }

        event ProgressChangedEventHandler ProgressChanged;

        event AsyncCompletedEventHandler AsyncOpCompleted;

        void ExecuteAsync(object userState);

        void CancelAsync();
    }
}

namespace Torronix.ApciPlus.DataUpdatePackage
{
    public interface IDataUpdatePackage
    {
        byte[] EncryptedSymmetricKey { get; set; }
    }

    public interface IDataUpdatePackageSerializer
    {
        IDataUpdatePackage Deserialize(byte[] data);
    }

    public sealed class DataUpdatePackageSerializer : IDataUpdatePackageSerializer
    {
        public static readonly DataUpdatePackageSerializer Default = new DataUpdatePackageSerializer();

        public IDataUpdatePackage Deserialize(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                throw new Error.DataUpdatePackageException("The data update package is empty.", null);
            }

            byte[] xml = data;
            if (data.Length > 2 && data[0] == 0x1f && data[1] == 0x8b)
            {
                try
                {
                    using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                    using (var output = new MemoryStream())
                    {
                        input.CopyTo(output);
                        xml = output.ToArray();
                    }
                }
                catch (InvalidDataException exception)
                {
                    throw new Error.DecompressException("The data update package could not be decompressed.", exception);
                }
            }

            try
            {
                XElement root = XElement.Parse(Encoding.UTF8.GetString(xml));
                if (root.Name.LocalName != "ApciDataUpdatePackage")
                {
                    throw new FormatException("Not a data update package: <" + root.Name.LocalName + ">.");
                }
                return new DataUpdatePackage(
                    (ulong)root.Attribute("FromRevision"),
                    (ulong)root.Attribute("ToRevision"),
                    (string)root.Attribute("DataUpdateVersion"));
            }
            catch (Exception exception) when (exception is FormatException || exception is System.Xml.XmlException || exception is ArgumentNullException)
            {
                throw new Error.DataUpdatePackageException("The data update package could not be read: " + exception.Message, exception);
            }
        }
    }

    internal sealed class DataUpdatePackage : IDataUpdatePackage, IDataPatch
    {
        public DataUpdatePackage(ulong fromRevision, ulong toRevision, string dataUpdateVersion)
        {
            FromRevision = fromRevision;
            ToRevision = toRevision;
            DataUpdateVersion = dataUpdateVersion;
        }

        public byte[] EncryptedSymmetricKey { get; set; }
        public ulong FromRevision { get; private set; }
        public ulong ToRevision { get; private set; }
        public string DataUpdateVersion { get; private set; }
    }
}

namespace Torronix.ApciPlusData
{
    using Torronix.ApciPlus.Architecture.Commands;
    using Torronix.ApciPlus.DataUpdatePackage;

    public sealed class LastUpdate
    {
        public LastUpdate(DateTime localUpdateTime) { LocalUpdateTime = localUpdateTime; }
        public DateTime LocalUpdateTime { get; private set; }
    }

    /// <summary>A TEA2+ product data source: the database file at a path.</summary>
    public sealed class Tea2PlusData : IDisposable
    {
        internal const string RequestNamespace = "http://torronix.com/ApciPlus/DataUpdateRequest";
        private readonly object sync = new object();
        private XElement document;

        private Tea2PlusData(string path, XElement document)
        {
            Path = path;
            this.document = document;
        }

        public string Path { get; private set; }

        public static Tea2PlusData GetDataSource(string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The APCI+ data source does not exist.", path);
            }

            XElement document = XElement.Load(path);
            if (document.Name.LocalName != "ApciPlusDataSource")
            {
                throw new InvalidDataException("Not an APCI+ data source: " + path);
            }
            return new Tea2PlusData(path, document);
        }

        public LastUpdate GetLastUpdate()
        {
            var text = (string)Document.Attribute("LastUpdate");
            return string.IsNullOrEmpty(text)
                ? null
                : new LastUpdate(DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal).ToLocalTime());
        }

        public bool IsPreReleaseVerification()
        {
            return (bool?)Document.Attribute("PreReleaseVerification") ?? false;
        }

        /// <summary>The update request (revision board) for the given contexts and languages: the data source's
        /// revision and versions, with the contexts and languages as configuration criteria.</summary>
        public IEnumerable<string> GetUpdateRequests(IEnumerable<string> contexts, IEnumerable<string> languages)
        {
            XNamespace ns = RequestNamespace;
            var request = new XElement(ns + "ApciDataUpdateRequest",
                new XElement(ns + "IsPreReleaseVerification", IsPreReleaseVerification() ? "true" : "false"),
                new XElement(ns + "UpdateFromRevision", Revision.ToString(CultureInfo.InvariantCulture)),
                new XElement(ns + "ApciDatabaseVersion", (string)Document.Attribute("DatabaseVersion") ?? string.Empty),
                new XElement(ns + "ApciDataUpdateVersion", (string)Document.Attribute("DataUpdateVersion") ?? string.Empty),
                new XElement(ns + "Configuration",
                    new XElement(ns + "Criteria", new XAttribute("name", "Context"),
                        (contexts ?? Enumerable.Empty<string>()).Select(c => new XElement(ns + "Value", c))),
                    new XElement(ns + "Criteria", new XAttribute("name", "Language"),
                        (languages ?? Enumerable.Empty<string>()).Select(l => new XElement(ns + "Value", l)))));
            return new[] { request.ToString() };
        }

        internal ulong Revision
        {
            get { return (ulong?)Document.Attribute("Revision") ?? 0; }
        }

        /// <summary>Checks the login against the data source's password, when it names one.</summary>
        internal void CheckLogin()
        {
            string password = Torronix.ApciPlus.AuthorizationOffice.CurrentPassword;
            if (password == null)
            {
                throw new Torronix.ApciPlus.Error.LoggedOutException("Not logged in to APCI+.");
            }

            string expected = (string)Document.Attribute("PasswordSha256");
            if (!string.IsNullOrEmpty(expected))
            {
                using (var sha = SHA256.Create())
                {
                    string actual = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2", CultureInfo.InvariantCulture)));
                    if (!string.Equals(actual, expected, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Torronix.ApciPlus.Error.LoggedOutException("The APCI+ login does not open this data source.");
                    }
                }
            }
        }

        internal void Apply(DataUpdatePackage package)
        {
            lock (sync)
            {
                if (package.FromRevision != Revision)
                {
                    throw new Error.DataSourceUpdateException(string.Format(CultureInfo.InvariantCulture,
                        "The package updates revision {0}, the data source is at revision {1}.", package.FromRevision, Revision));
                }
                if (package.ToRevision <= package.FromRevision)
                {
                    throw new Error.DataSourceUpdateException("The package does not move the data source forward.");
                }

                document.SetAttributeValue("Revision", package.ToRevision.ToString(CultureInfo.InvariantCulture));
                if (!string.IsNullOrEmpty(package.DataUpdateVersion))
                {
                    document.SetAttributeValue("DataUpdateVersion", package.DataUpdateVersion);
                }
                document.SetAttributeValue("LastUpdate", DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
                document.Save(Path);
            }
        }

        private XElement Document
        {
            get
            {
                if (document == null)
                {
                    throw new ObjectDisposedException("Tea2PlusData");
                }
                return document;
            }
        }

        public void Dispose()
        {
            document = null;
        }
    }

    /// <summary>Applies a data update package to a data source, in the background, reporting progress and
    /// completion through the events.</summary>
    public sealed class DataSourceUpdate : IDataSourceUpdate
    {
        private volatile bool cancelRequested;

        public Tea2PlusData DataSource { get; set; }

        public Torronix.ApciPlus.Architecture.Commands.DataSourceUpdate.IDataPatch DataPatch { get; set; }

        public event ProgressChangedEventHandler ProgressChanged;

        public event AsyncCompletedEventHandler AsyncOpCompleted;

        public void ExecuteAsync(object userState)
        {
            if (DataSource == null)
            {
                throw new InvalidOperationException("No data source to update.");
            }

            var package = DataPatch as DataUpdatePackage;
            if (package == null)
            {
                throw new InvalidOperationException("No data update package to apply.");
            }

            // Login and key are checked before anything runs, as the caller expects these errors at once.
            DataSource.CheckLogin();
            if (package.EncryptedSymmetricKey == null || package.EncryptedSymmetricKey.Length == 0)
            {
                throw new Torronix.ApciPlus.Error.DecryptionException("The data update package has no key.");
            }

            SynchronizationContext context = Torronix.ApciPlus.Utilities.Async.CallingContext;
            cancelRequested = false;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Exception error = null;
                bool cancelled = false;
                try
                {
                    Report(context, () => OnProgressChanged(new ProgressChangedEventArgs(0, userState)));
                    if (cancelRequested)
                    {
                        cancelled = true;
                    }
                    else
                    {
                        DataSource.Apply(package);
                        Report(context, () => OnProgressChanged(new ProgressChangedEventArgs(100, userState)));
                    }
                }
                catch (Exception exception)
                {
                    error = exception;
                }

                Report(context, () => OnAsyncOpCompleted(new AsyncCompletedEventArgs(error, cancelled, userState)));
            });
        }

        public void CancelAsync()
        {
            cancelRequested = true;
        }

        private static void Report(SynchronizationContext context, Action action)
        {
            if (context == null)
            {
                action();
            }
            else
            {
                context.Send(_ => action(), null);
            }
        }

        private void OnProgressChanged(ProgressChangedEventArgs args)
        {
            var handler = ProgressChanged;
            if (handler != null) handler(this, args);
        }

        private void OnAsyncOpCompleted(AsyncCompletedEventArgs args)
        {
            var handler = AsyncOpCompleted;
            if (handler != null) handler(this, args);
        }
    }
}

namespace Torronix.ApciPlus.Utility
{
    /// <summary>Parameter data keyed for a message broadcaster (the suite only names the type).</summary>
    public class ParameterData<TMessageBroadcaster, TKey>
    {
    }
}

namespace Torronix.ApciPlus.Utility.BusinessServices
{
    public interface IMessageBroadcaster
    {
    }
}
