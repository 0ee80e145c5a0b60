using System.Linq;
using System.Xml;
using log4net;
using log4net.Appender;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.EnvironmentLog.Initializers;
using Xunit;

namespace TechTool.Tests
{
    public class EnvironmentLogTests
    {
        [Fact]
        public void LogVersionsInitializer_WritesItsLinesToTheEnvironmentLog()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<log4net><appender name=\"Memory\" type=\"log4net.Appender.MemoryAppender\" />"
                + "<logger name=\"EnvironmentLog\"><level value=\"INFO\" /><appender-ref ref=\"Memory\" /></logger></log4net>");
            Tracer.SetLogConfiguration(xml.DocumentElement);
            var memory = (MemoryAppender)LogManager.GetRepository().GetAppenders().Single(a => a.Name == "Memory");

            new LogVersionsInitializer();

            var lines = memory.GetEvents().Select(e => e.RenderedMessage).ToList();
            Assert.Contains(lines, l => l.StartsWith("[OSVersion] - "));
            // WMI is absent under Mono: the hardware lines say so instead of failing the initializer.
            Assert.Contains("[HardwareInformation] - Processor: Unable to get information.", lines);
        }
    }
}
