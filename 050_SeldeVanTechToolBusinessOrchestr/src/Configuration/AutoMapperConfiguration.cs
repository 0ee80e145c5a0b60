/*
 * Builds one shared AutoMapper instance from three mapping profiles and exposes it through a
 * static property that configures it on first use; calling Configure directly replaces the
 * instance.
 */
using AutoMapper;

namespace SeldeVan.TechTool.BusinessOrchestrator.Configuration
{
    using SeldeVan.TechTool.BusinessOrchestrator.Model.Profiles;

    /// <summary>
    /// Automap configuration
    /// </summary>
    public static class AutoMapperConfiguration
    {
        public static void Configure()
        {
            mapper = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<WafCommonToBusinessOrchestratorProfile>();
                cfg.AddProfile<ServiceContractsToBusinessOrchestratorProfile>();
                cfg.AddProfile<BusinessOrchestratorToServiceContractsProfile>();
            }).CreateMapper();
        }

        private static IMapper mapper;
        /// <summary>
        /// Pre configured automapper.
        /// </summary>
        public static IMapper Mapper
        {
            get
            {
                // Reading Mapper before any Configure call still yields a configured mapper; later
                // reads return that same instance until Configure runs again.
                if (mapper == null)
                {
                    Configure();
                }
                return mapper;
            }
        }

    }
}
