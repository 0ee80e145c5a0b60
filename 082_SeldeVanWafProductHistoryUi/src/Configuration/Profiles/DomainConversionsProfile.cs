/*
 * Defines how service records become UI domain objects: stored parameter items, each kind of value
 * record, and hardware/software modules. Target members with no source in the service types are
 * marked Ignore, so this map leaves them at their defaults.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Configuration.Profiles
{
    using AutoMapper;
    using System;

    using VAVM = SeldeVan.Waf.ProductHistory.Ui.Domain;
    using CVR = SeldeVan.Waf.Common.ValueRecord;

    public class DomainConversionsProfile : Profile
    {
        public DomainConversionsProfile()
        {
            // The record's Value feeds ValueRecord through the ValueRecord map below.
            // DefinedNumberOfDecimals and ParameterArchitecture have no source here and are left
            // unset.
            CreateMap<Services.StoredParameterItemRecord, VAVM.StoredParameterItem>()
                .ForMember(x => x.ValueRecord, x => x.MapFrom(record => record.Value))
                .ForMember(x => x.DefinedNumberOfDecimals, x => x.Ignore())
                .ForMember(x => x.ParameterArchitecture, x => x.Ignore());

            // The Include list makes a mapping through a base Services.ValueRecord reference
            // produce the matching concrete target. For example, a ScalarRecord source becomes a
            // CVR.ScalarRecord, not a plain base instance. Id is never copied.
            CreateMap<Services.ValueRecord, CVR.ValueRecord>()
                .ForMember(x => x.Id, x => x.Ignore())
                .Include<Services.BooleanRecord, CVR.BooleanRecord>()
                .Include<Services.EnumRecord, CVR.EnumRecord>()
                .Include<Services.NullRecord, CVR.NullRecord>()
                .Include<Services.RawXmlRecord, CVR.RawXmlRecord>()
                .Include<Services.ScalarRecord, CVR.ScalarRecord>()
                .Include<Services.StringRecord, CVR.StringRecord>()
                ;

            // Each Include above needs its own concrete map here, and each of these maps also
            // leaves Id unset.
            CreateMap<Services.BooleanRecord, CVR.BooleanRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            CreateMap<Services.EnumRecord, CVR.EnumRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            CreateMap<Services.NullRecord, CVR.NullRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            CreateMap<Services.RawXmlRecord, CVR.RawXmlRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            CreateMap<Services.ScalarRecord, CVR.ScalarRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            CreateMap<Services.StringRecord, CVR.StringRecord>()
                .ForMember(x => x.Id, x => x.Ignore());

            // ModuleType is renamed to Type and PartNo to PartNumber. ArchitectureType and
            // Description are not filled by this map.
            CreateMap<Services.HwSwModule, VAVM.HwSwModule>()
                .ForMember(x => x.Type, x => x.MapFrom(hwSwModule => hwSwModule.ModuleType))
                .ForMember(x => x.PartNumber, x => x.MapFrom(hwSwModule => hwSwModule.PartNo))
                .ForMember(x => x.ArchitectureType, x => x.Ignore())
                .ForMember(x => x.Description, x => x.Ignore());
        }
    }
}
