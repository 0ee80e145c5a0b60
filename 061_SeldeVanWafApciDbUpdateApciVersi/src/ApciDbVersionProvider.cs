/*
 * Finds the version identifier of the APCI database chosen by the "DataBaseType" parameter.
 * GetVersion checks that parameter, turns it into a DatabaseType and picks a database file: the
 * ReadyForSwap path if that file exists, else the Production path. Both paths come from
 * application settings and sit under the common application data folder. An imports object from
 * the factory reads the identifier, and the type's prefix is put in front of it. For the length of
 * each call, an assembly-resolve handler is attached to the current AppDomain.
 */
using System;
using System.Collections.Generic;
using SeldeVan.CLUP.Agent.VersionProviderExtensions;
using SeldeVan.Waf.ApciDbUpdate.Apci;
using SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper;
using SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Properties;
using System.Reflection;

namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider
{
    /// <summary>
    /// Derives from MarshalByRefObject, so callers in another AppDomain reach an instance through a
    /// proxy.
    /// </summary>
    public class ApciDbVersionProvider : MarshalByRefObject, IVersionProvider
    {
        private const string MissingAPCIDatabaseVersion = "Missing APCI Database Version";
        private const string MissingParameterMessage = "Missing parameter.";
        private const string InvalidTypeMessage = "Invalid parameter type. Expected {0}.";
        private readonly IApciDbImportsFactory apciDbImportsFactory;
        private readonly IFileWrapper fileWrapper;
        private readonly IPathWrapper pathWrapper;
        private const string DataBaseTypeParameter = "DataBaseType";

        /// <summary>
        /// Builds the object with the real file, path and imports implementations; the internal
        /// constructor below accepts substitutes.
        /// </summary>
        public ApciDbVersionProvider()
            : this(new ApciDbImportsFactory(), new FileWrapper(), new PathWrapper())
        {
        }

        internal ApciDbVersionProvider(IApciDbImportsFactory apciDbImportsFactory, IFileWrapper fileWrapper, IPathWrapper pathWrapper)
        {
            this.apciDbImportsFactory = apciDbImportsFactory;
            this.fileWrapper = fileWrapper;
            this.pathWrapper = pathWrapper;
        }

        public List<string> RequiredParameterList()
        {
            return new List<string>() { DataBaseTypeParameter };
        }

        public string GetVersion(string trackName, Dictionary<string, object> parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            // The handler is attached on every call, and the finally block removes it even when a
            // step throws, so repeated calls leave no handlers behind.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;

            try
            {
                var databaseTypeString = VerifyDataBaseTypeParameter(DataBaseTypeParameter, parameters);
                var version = GetDataBaseVersion(new DatabaseType(databaseTypeString));

                // A null or empty identifier from the database becomes a generic exception rather
                // than an empty result.
                if (string.IsNullOrEmpty(version))
                {
                    throw new Exception(MissingAPCIDatabaseVersion);
                }

                return version;
            }
            finally
            {
                AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            }
        }

        /// <summary>
        /// Each thread has its own flag, so parallel calls on other threads are not blocked by it.
        /// </summary>
        [ThreadStatic]
        private static bool resolvingAssembly;

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Assembly.Load below can raise AssemblyResolve again on the same thread; returning
            // null then stops endless recursion.
            if (resolvingAssembly)
            {
                return null;
            }

            resolvingAssembly = true;
            try
            {
                return Assembly.Load(args.Name);
            }
            finally
            {
                resolvingAssembly = false;
            }
        }

        private string GetDataBaseVersion(DatabaseType currentDbType)
        {
            // For the type "aftermarket" the settings key becomes
            // "ReadyForSwapDatabasePath_Apci_Aftermarket".
            var readyForSwapPath = GetDatabasePath("ReadyForSwap", currentDbType.ApciInstanceName);
            var databasePath = fileWrapper.Exists(readyForSwapPath) ? readyForSwapPath : GetDatabasePath("Production", currentDbType.ApciInstanceName);

            // The imports object is disposed once the identifier has been read.
            using (var apciDbImport = apciDbImportsFactory.CreateApciDbImports())
            {
                var version = apciDbImport.GetIdentifier(databasePath);

                // Types without a known prefix leave VersionPrefix null, and adding null to a
                // string leaves the identifier unchanged.
                if (!string.IsNullOrEmpty(version))
                {
                    version = currentDbType.VersionPrefix + version;
                }

                return version;
            }
        }

        private string GetDatabasePath(string databaseType, string apciInstanceName)
        {
            var dbPath = (string)Settings.Default[databaseType + "DatabasePath_Apci_" + apciInstanceName];
            // Path.Combine returns dbPath unchanged when the setting holds a rooted path.
            return pathWrapper.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),dbPath);
        }

        private string VerifyDataBaseTypeParameter(string parameterName, Dictionary<string, object> parameters)
        {
            if (!parameters.ContainsKey(parameterName))
            {
                throw new ArgumentException(MissingParameterMessage, parameterName);
            }

            // A key that is present but holds null fails this test, so it is reported as the wrong
            // type, not as missing.
            if (!(parameters[parameterName] is string))
            {
                throw new ArgumentException(string.Format(InvalidTypeMessage, typeof(string)), parameterName);
            }

            var value = parameters[parameterName].ToString();

            // An empty string is rejected with ArgumentNullException, just as a missing value
            // would be.
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(parameterName);
            }

            return value;
        }
    }
}
