/*
 * Creates socket connections to the GradeX tool at one address and port.
 */
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi
{
    public sealed class GradeXSocketConnectionFactory : IGradeXSocketConnectionFactory
    {
        private readonly string address;
        private readonly int port;

        public GradeXSocketConnectionFactory(string address, int port)
        {
            this.address = address;
            this.port = port;
        }

        public IGradeXSocketConnection CreateConnection()
        {
            return new GradeXSocketConnection(address, port);
        }
    }
}
