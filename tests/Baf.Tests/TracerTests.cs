using System;
using System.IO;
using System.Threading;
using System.Xml;
using SeldeVan.Baf.Utility.Tracing;
using Xunit;

// Tracer configures log4net for the whole process: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Baf.Tests
{
    public class TracerTests
    {
        [Fact]
        public void Tracer_WritesThroughShippedLog4NetConfiguration_ToStandardLogFile()
        {
            // The shipped configuration, with its log folder moved to a temporary one.
            string dir = Path.Combine(Path.GetTempPath(), "BafTests-" + Guid.NewGuid().ToString("N"));
            var xml = new XmlDocument();
            xml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeldeVan.Baf.Utility.log4net.xml"));
            var pattern = (XmlElement)xml.SelectSingleNode("//appender[@name='StandardLogAppender']/file/conversionPattern");
            pattern.SetAttribute("value", pattern.GetAttribute("value").Replace("%folder{CommonApplicationData}/Tech Tool/Logs", dir));

            Tracer.SetLogConfiguration(xml.DocumentElement);
            Tracer.TraceInformation("Order {0} sent", 42);
            Tracer.TraceWarning("Two values {0} {1} for one", "only");

            string file = Tracer.StandardLogFileName;
            Assert.StartsWith(dir, file);
            // Each program logs to a file of its own, named after it.
            Assert.Equal(AppDomain.CurrentDomain.FriendlyName + ".log", Path.GetFileName(file));
            string text;
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                text = reader.ReadToEnd();
            }

            Assert.Contains("[" + Thread.CurrentThread.ManagedThreadId + "] INFO  Baf.Tests - ", text);
            Assert.Contains("Order 42 sent", text);
            // A format that does not fit its arguments is written with the arguments appended, not thrown.
            Assert.Contains("Two values {0} {1} for one, only", text);
        }
    }
}
