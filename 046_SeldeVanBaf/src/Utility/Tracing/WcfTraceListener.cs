using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace SeldeVan.Baf.Utility.Tracing
{
    /// <summary>
    /// Wcf trace listener for WCF service log.
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    public class WcfTraceListener : XmlWriterTraceListener
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WcfTraceListener"/> class.
        /// </summary>
        public WcfTraceListener()
            : base(GetFilePath())
        {
        }

        /// <summary>
        /// Gets the file path.
        /// </summary>
        static string GetFilePath()
        {
            string path = Tracer.StandardLogFileName;

            if (!string.IsNullOrEmpty(path))
            {
                return Path.ChangeExtension(path, ".svclog"); 
            }

            return Assembly.GetEntryAssembly().GetName().Name + ".svclog";
        }
    }
}
