using System.Collections.Generic;

namespace SeldeVan.Waf.About.Domains
{
    public interface IProductManager
    {
        IList<APCIDataInformation> GetAPCIDataInformation(DBVariant variant);
    }
}
