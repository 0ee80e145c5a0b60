/*
 * Plain holder for one appender's name, file size and file count, all kept as strings.
 */
namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    public class AppenderConfig
    {
        public string AppenderName { set; get; }

        public string FileSize { get; set; }

        public string NumberFiles { get; set; }
    }
}
