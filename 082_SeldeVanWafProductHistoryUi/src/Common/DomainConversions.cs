using System.Collections.Generic;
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

        /// <summary>
        /// The stored parameter records of a task as the UI's stored parameter items (value records converted by
        /// DomainConversionsProfile).
        /// </summary>
        public static IList<Domain.StoredParameterItem> ConvertStoredParameterItemRecords(IList<Services.StoredParameterItemRecord> records)
        {
            return mapper.Map<IList<Services.StoredParameterItemRecord>, List<Domain.StoredParameterItem>>(records ?? new List<Services.StoredParameterItemRecord>());
        }
    }
}
