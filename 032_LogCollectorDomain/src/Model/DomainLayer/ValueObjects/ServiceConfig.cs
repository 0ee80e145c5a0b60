/*
 * Plain holder describing one component's configuration file, its path and its log level.
 */
namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class ServiceConfig
    {
        public string ConfigFile { get; set; }

        public string Component { get; set; }

        public string ConfigPath { get; set; }

        public LogLevel LogLevel { get; set; }
    }
}
