/*
 * Reads, writes and deletes a single object of type T in a file with DataContractSerializer, each
 * static method opening and closing its own stream so calls share no state. Failures are traced
 * through Tracer and not rethrown, so callers get an empty result or a skipped write instead of an
 * exception.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.LoggedProductData.Common.SerializationUtility
{/// <summary>
    /// This class contains methods enabling the serialization.
    /// </summary>
    public class SerializerManager<T>
    {
        public static T GetObject(string filePath)
        {
            Stream stream = null;
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            Tracer.TraceVerboseEntered();
            try
            {
                // FileShare.ReadWrite lets other handles keep reading and writing the file while
                // it is being deserialized.
                stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
                T returnObj = (T)serializer.ReadObject(stream);

                if (stream != null)
                    stream.Close();
                if (returnObj != null)
                {
                    Tracer.TraceVerboseLeaving();
                    return returnObj;
                }
                else
                {
                    Tracer.TraceVerboseLeaving();
                    // For a reference-type T, converting null yields null, so a null read, a
                    // missing file and a traced failure all give the caller null.
                    return (T)Convert.ChangeType(null, typeof(T));
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file is an expected case, so it returns the empty result without
                // tracing an exception.
                Tracer.TraceVerboseLeaving();
                return (T)Convert.ChangeType(null, typeof(T));
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            Tracer.TraceVerboseLeaving();
            return (T)Convert.ChangeType(null, typeof(T));
        }

        public static void SaveObject(T objectToSave, string filePath)
        {
            Stream stream = null;
            try
            {
                // FileMode.Create truncates an existing file, so the new object replaces the old
                // contents.
                stream = File.Open(filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(stream, objectToSave);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            if (stream != null)
                stream.Close();
        }

        public static void RemoveFile(string filePath)
        {
            try
            {
                // File.Delete does not throw when the file is absent; other errors, such as denied
                // access, are traced and swallowed.
                File.Delete(filePath);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
        }
    }
}
