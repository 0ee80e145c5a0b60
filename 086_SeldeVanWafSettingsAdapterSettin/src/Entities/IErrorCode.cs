using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities
{
    public interface IErrorCode
    {
        string Id { get; }

        ErrorCodeStatus Status { get; }

        string Description { get; }
    }
}
