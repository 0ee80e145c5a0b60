using AutoMapper;
using SeldeVan.Waf.ProductHistory.Ui.Configuration;

namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    internal static class DomainConversions
    {
        private static IMapper mapper;

        static DomainConversions()
        {
            mapper = AutoMapperConfiguration.Mapper;
        }
    }
}
