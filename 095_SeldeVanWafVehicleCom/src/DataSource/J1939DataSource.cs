/*
 * Looks up localized diagnostic texts in an Access database over one OleDb connection, which only
 * the path constructor opens. The SPN, FMI and source address lookups each join their table to the
 * Text table by NameTextID and filter by the current Language, passed as a positional '?'
 * parameter. Node captions for every source address are loaded once into a static dictionary,
 * which is cleared when Language changes. Dispose closes the connection, and IsThereConnection
 * reports whether one was ever created. Every database error is wrapped in J1939DbException.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Properties;

namespace SeldeVan.Waf.VehicleCom.DataSource
{
    /// <summary>
    /// Provides access to the J1939 database residing in a MS access (.mdb) database
    /// </summary>
    public class J1939DataSource : IJ1939DataSource
    {
        /// <summary>
        /// Column names read from the readers; they must match the aliases the queries return.
        /// </summary>
        private const string TextColumn = "Text";
        private const string SourceAddressIdColumn = "SourceAddressID";
        private OleDbConnection con;
        /// <summary>
        /// Every lookup filters Text.LanguageCode by this code, so a code absent from the database
        /// yields empty captions instead of errors.
        /// </summary>
        private string language = "en-US";
		public string GetDescription() { return string.Format("J1939 Database. Version: {0}", "xx.x"); }
        public string Language
        {
            get
            {
                return language;
            }
            set
            {
                // Setting the same value returns early so that an already loaded node-caption
                // cache survives.
                if(language == value)
                    return; 
                language = value;
                // The cache is static, so a language change on any instance makes the next
                // GetAllNodeCaptions reload.
                allCaptionsCache = null;
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public J1939DataSource()
        {

        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="databasePath"></param>
        public J1939DataSource(string databasePath)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // A missing file makes Open return false without throwing, so construction still
                // succeeds, con stays null and only the trace records the failure; exceptions from
                // opening are wrapped instead.
                Tracer.TraceInformation(Open(databasePath) ? "J1939 database was opened" : "Can´t open connection with J1939 database ");
            }
            catch(Exception exception)
            {
                throw new J1939DbException(exception);
            }
            Tracer.TraceVerboseLeaving();
        }

        bool Open(string databasePath)
        {
            Tracer.TraceVerboseEntered();
            bool connected = false;
            
            // No connection object is created for a nonexistent path, which keeps
            // IsThereConnection false.
            if (File.Exists(databasePath))
            {
                string jet40ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Persist Security Info=False;Jet OLEDB:Database Password=<database-password>;", databasePath);
                con = new OleDbConnection(jet40ConnectionString);
                if (con != null)
                {
                    con.Open();
                    // The result is true only when the provider reports the connection open after
                    // Open().
                    if (con.State == System.Data.ConnectionState.Open)  
                        connected = true;  
                }
            }
            Tracer.TraceVerboseLeaving();
            return connected;
        }

        void Close()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Closing happens only on an open connection, and nulling con afterwards lets
                // Close run twice without error and makes IsThereConnection return false.
                if (con != null && con.State == System.Data.ConnectionState.Open) con.Close();
                con = null;
            }
            catch(Exception exception)
            {
                throw new J1939DbException(exception);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        //http://msdn.microsoft.com/en-us/library/b1yfkh5e.aspx
        /// <summary>
        /// Release all resources
        /// </summary>
        public void Dispose()
        {
            Tracer.TraceVerboseEntered();
            // Call the internal method
            Dispose(true);

            // Take yourself off the Finalization queue
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// (Internal) Release all resources
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false) the connection is left alone, since another
            // managed object may already have been finalized by then.
            if (disposing)
            {
                Close();
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~J1939DataSource()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }

        /// <summary>
        /// Get the caption of one language for a sensor id (SPN) from the J1939 database
        /// </summary>
        /// <param name="spn"></param>
        /// <returns></returns>
        public string GetSPNCaption(int spn)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The integer SPN is formatted into the SQL text and the language is bound to '?'.
                // For example, spn 100 with "en-US" filters on SPN.SPN = 100 AND Text.LanguageCode
                // = 'en-US'.
                string sql =string.Format("SELECT Text.Text FROM SPN INNER JOIN [Text] ON Text.TextID = SPN.NameTextID WHERE SPN.SPN = {0} AND Text.LanguageCode = ?", spn);

                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    // OleDb binds parameters by position, not by name. A null language goes as
                    // DBNull, which no '=' comparison matches, so the method returns an empty
                    // string.
                    cmd.Parameters.AddWithValue("@language", (object)language ?? DBNull.Value);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            // Only the first matching row is used. With no row, control falls
                            // through to the string.Empty return.
                            if (reader.Read())
                            {
                                // A NULL Text value throws InvalidCastException here, which the
                                // catch below wraps.
                                return (string)reader[TextColumn];
                            }
                        }
                    }
                }
            }
            catch(Exception exception)
            {
                throw new J1939DbException(exception);
            }
            finally
            {
                // The finally block also runs on the early return inside the using blocks, so the
                // leaving trace is always written.
                Tracer.TraceVerboseLeaving();
            }
            return string.Empty;
        }

        /// <summary>
        /// Get the caption of one language for a failure mode id (FMI) in the J1939 databasenin
        /// </summary>
        /// <param name="fmi"></param>
        /// <returns></returns>
        public string GetFMICaption(int fmi)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The same join pattern as GetSPNCaption, keyed on FMI.FMI.
                string sql = string.Format("SELECT Text.Text FROM FMI INNER JOIN [Text] ON Text.TextID = FMI.NameTextID WHERE FMI.FMI = {0} AND Text.LanguageCode = ?", fmi);

                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@language", (object)language ?? DBNull.Value);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            // A missing row gives string.Empty after the finally block. A NULL
                            // text fails the cast and is wrapped.
                            if (reader.Read()) return (string)reader[TextColumn];
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new J1939DbException(exception);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the name of the E/E component found on the nwk at address 'sourceaddress'
        /// </summary>
        /// <param name="sourceaddress">address</param>
        /// <returns></returns>
        public string GetNodeCaption(Byte sourceaddress)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The byte is formatted in decimal, so address 0 becomes SourceAddressID = 0.
                string sql = string.Format("SELECT Text.Text FROM SourceAddress INNER JOIN [Text] ON Text.TextID = SourceAddress.NameTextID WHERE SourceAddress.SourceAddressID = {0} AND Text.LanguageCode = ?", sourceaddress);

                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@language", (object)language ?? DBNull.Value);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            // Only the first row counts. With no row, string.Empty is returned.
                            if (reader.Read()) return (string) reader[TextColumn];
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new J1939DbException(exception);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
            return string.Empty;
        }
        
        /// <summary>
        /// cache with all caption available in the Data Source . 
        /// Thanks for the improvement of performance :-). now all captions are availabe with one access to the datasource
        /// The exernal IJ1939DataSource or J1939Nwkcomponent must be initialized to regenerate the cache 
        /// </summary>
        private static Dictionary<byte, string> allCaptionsCache;
        private static string allCaptionsCacheLanguage;

        /// <summary>
        /// Gets all available captions for the source addesses
        /// </summary>
        /// <returns></returns>
        public Dictionary<byte, string> GetAllNodeCaptions()
        {
            Tracer.TraceVerboseEntered();
            // check cache ...
            if (allCaptionsCache != null && allCaptionsCacheLanguage == language)
            {
                Tracer.TraceVerboseLeaving();
                return allCaptionsCache;
            }

            // An empty result is still a non-null dictionary, so it is cached and not queried
            // again until Language changes.
            allCaptionsCache = GetAllNodeCaptionsFromDataSource();
            allCaptionsCacheLanguage = language;
            Tracer.TraceVerboseLeaving();
            return allCaptionsCache;
        }

        private Dictionary<byte, string> GetAllNodeCaptionsFromDataSource()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                Dictionary<byte, string> captions = new Dictionary<byte, string>();
                // One query loads all addresses for the current language instead of one query per
                // address.
                string sql = "SELECT SourceAddress.SourceAddressID, Text.Text FROM SourceAddress INNER JOIN [Text] ON Text.TextID = SourceAddress.NameTextID WHERE Text.LanguageCode = ?";

                using (OleDbCommand cmd = new OleDbCommand(sql, con))
                {
                    cmd.Parameters.AddWithValue("@language", (object)language ?? DBNull.Value);
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            while (reader.Read())
                            {
                                // The ID column must come back boxed as Int32. Any other type
                                // makes the unboxing throw, and the error is wrapped below.
                                Byte src = (Byte) (Int32) reader[SourceAddressIdColumn];
                                string text = (string) reader[TextColumn];
                                // Add throws on a duplicate address, such as two texts for one
                                // address in the same language. The exception is wrapped, and the
                                // cache stays null.
                                captions.Add(src, text);
                            }
                        }
                    }
                }
                return captions;
            }
            catch (Exception exception)
            {
                throw new J1939DbException(exception);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Get all languages in the J1939 database
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetSupportedLanguages()
        {
            List<string> languages = new List<string>();
            try
            {
                // GROUP BY gives one row per distinct language code. This query uses no parameter
                // and does not depend on Language.
                const string sqlQuery = "SELECT Text.LanguageCode FROM [Text] Group BY Text.LanguageCode";

                using (OleDbCommand cmd = new OleDbCommand(sqlQuery, con))
                {
                    using (OleDbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            while (reader.Read())
                            {
                                // ToString turns a NULL code (DBNull) into an empty string instead
                                // of throwing.
                                languages.Add(reader[0].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new J1939DbException(exception);
            }
            return languages;
        }

        /// <summary>
        /// This checks only that a connection object exists, not that it is still open.
        /// </summary>
        public bool IsThereConnection()
        {
            return con != null;
        }
    }
}
