/*
 * Builds one shared AutoMapper mapper from the log collector profile and exposes it read-only, so
 * all callers share one mapping configuration.
 */
using AutoMapper;
using SeldeVan.TechTool2.LogCollector.Core.Configuration.Profiles;

namespace SeldeVan.TechTool2.LogCollector.Core.Configuration
{
    public static class AutoMapperConfiguration
    {
        /// <summary>
        /// Runs once, before Mapper is first read, so the mapper exists before any caller reads it.
        /// </summary>
        static AutoMapperConfiguration()
        {
            var config = new MapperConfiguration(cfg =>
                                                {
                                                    cfg.AddProfile<LogCollectorProfile>();
                                                });

            mapper = config.CreateMapper();
        }

        private static readonly IMapper mapper;

        public static IMapper Mapper
        {
            get { return mapper; }
        }
    }
}
