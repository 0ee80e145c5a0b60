/*
 * Converts common identifier types from the shared Waf layer into the orchestrator's own entities
 * with AutoMapper maps.
 */
using AutoMapper;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Profiles
{
    public class WafCommonToBusinessOrchestratorProfile : Profile
    {
        public WafCommonToBusinessOrchestratorProfile()
        {
            CreateMap<Waf.Common.ChassisId, ChassisId>();
            // NodeName is filled from the whole source object through the map on the next line.
            CreateMap<Waf.Common.Tea2PlusNodeId, Tea2PlusNodeId>().ForMember(
                    destination => destination.NodeName, options => options.MapFrom(nodeName => nodeName));
            CreateMap<Waf.Common.Tea2PlusNodeId, NodeName>();
            CreateMap<Waf.Common.Tea2NodeId, Tea2NodeId>();
        }
    }
}
