/*
 * Creates a new connection to the GradeX tool each time the service (re)connects.
 */
namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    public interface IGradeXSocketConnectionFactory
    {
        IGradeXSocketConnection CreateConnection();
    }
}
