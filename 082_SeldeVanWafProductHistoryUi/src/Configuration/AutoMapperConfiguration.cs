/*
 * Builds one AutoMapper mapper from the two conversion profiles and hands out that single
 * instance. The static constructor runs once, before the first read of Mapper, so every caller
 * shares the same configuration.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Configuration
{
    using AutoMapper;
    using Profiles;
    
    using VPDI = SeldeVan.Waf.ProductHistory;
    using VPU = SeldeVan.Waf.ProductHistory.Ui;
    
    public static class AutoMapperConfiguration
    {
        private static readonly IMapper mapper;

        static AutoMapperConfiguration()
        {
            var config = new MapperConfiguration(configure =>
            {
                configure.AddProfile<DomainConversionsProfile>();
                configure.AddProfile<OperationStepConversionsProfile>();
            });

            // The configuration is fixed after this point; adding a profile means adding a line
            // above.
            mapper = config.CreateMapper();
        }

        public static IMapper Mapper
        {
            get { return mapper; }
        }
    }
}
