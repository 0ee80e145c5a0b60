/*
 * Contract for creating an error package and exposing its file path and its Base64 content.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Infrastructure
{
    public interface IErrorPackage
    {
        string FilePath { get; set; }
        void Create(string clientId, string productId, string logPath);
        string ConvertToBase64();
    }
}
