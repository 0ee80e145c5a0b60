/*
 * Declares the AutoMapper maps used by the shared mapper. Service configuration and item lists map
 * both ways between the domain layer and this library, while log levels and the service log
 * manager map one way only.
 */
using AutoMapper;
using LogCollectorDomain.Model.DomainLayer.ValueObjects;
using SeldeVan.TechTool2.LogCollector.Core.Domains;
using SeldeVan.TechTool2.LogCollector.Core.Helper;

namespace SeldeVan.TechTool2.LogCollector.Core.Configuration.Profiles
{
    public class LogCollectorProfile : Profile
    {

        public LogCollectorProfile()
        {
            CreateMap<LogLevelWcf, WcfLogLevel>();
            CreateMap<ItemList, WcfItemList>();
            // A configuration mapped from the domain layer always starts with HasChanged set to
            // false, whatever the source holds.
            CreateMap<LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig, Domains.ServiceConfig>().ForMember(dest => dest.HasChanged, opt => opt.MapFrom(src => false));
            CreateMap<Helper.LogLevel, LogCollectorDomain.Model.DomainLayer.ValueObjects.LogLevel>();
            CreateMap<LogLevelWcf, WcfLogLevel>();
            CreateMap<WcfItemList, ItemList>();
            CreateMap<ServiceLogManager, DiagnosticModel>();
            CreateMap<Domains.ServiceConfig, LogCollectorDomain.Model.DomainLayer.ValueObjects.ServiceConfig>();
        }

    }

}
