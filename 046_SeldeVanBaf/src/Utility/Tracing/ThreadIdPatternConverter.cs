/*
 * A log4net pattern converter that writes the managed id of the thread rendering the pattern and
 * ignores the state argument.
 */
namespace SeldeVan.Baf.Utility.Tracing
{
    using System.IO;
    using System.Threading;
    using log4net.Util;

    /// <threadsafety static="true" instance="false" />
    public class ThreadIdPatternConverter : PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            writer.Write(Thread.CurrentThread.ManagedThreadId);
        }
    }
}
