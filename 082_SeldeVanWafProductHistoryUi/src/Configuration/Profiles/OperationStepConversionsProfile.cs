/*
 * Converts operation step records from the services layer into the UI's step information objects,
 * as an AutoMapper profile. The base map from OperationStep hands the whole conversion to
 * OperationStepConversions.MapStepHavingSeveralPossibleDestinations and throws when that returns
 * null. Each concrete map ignores ShouldPrintHeader and fills OperationType from the source's
 * OperationStepType. Values that the source holds as XML strings are parsed with
 * ValueRecordConverter.FromXml into the record members, and the matching plain value members are
 * ignored by the mapper.
 */
using System;
using System.Linq;
using AutoMapper;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;

namespace SeldeVan.Waf.ProductHistory.Ui.Configuration.Profiles
{
    /// <summary>
    /// Registers its maps when AutoMapper builds a configuration from this profile; the class keeps
    /// no state beyond those definitions.
    /// </summary>
    public class OperationStepConversionsProfile : Profile
    {
        /// <summary>
        /// Every map is declared here, so a destination member that is neither mapped by convention
        /// nor named in ForMember or Ignore shows up when the configuration is validated.
        /// </summary>
        public OperationStepConversionsProfile()
        {
            //single instance conversions
            CreateMap<OperationStep, OperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => OperationStepConversions.SetOperationType(s.OperationStepType)))
                .Include<Routine, RoutineOperationStepInformation>()
                .Include<SoftwareDownload, SoftwareDownloadOperationStepInformation>()
                .Include<FaultTracingResult, FaultTracingResultOperationStepInformation>()
                .Include<Calibration, CalibrationOperationStepInformation>()
                .Include<UserInput, UserInputOperationStepInformation>()
                .Include<Ovt, OvtOperationStepInformation>()
                .Include<RootcauseLogging, RootcauseLoggingOperationStepInformation>()
                .ConvertUsing((step, destination) =>
                                  {
                                      // The Include pairs list derived maps, but ConvertUsing
                                      // makes this delegate produce the whole result. The helper
                                      // picks the destination type for the step, which lets one
                                      // source type such as ParameterProgramming or MeasuredValue
                                      // end up as different information classes.
                                      var convertedStep = OperationStepConversions.MapStepHavingSeveralPossibleDestinations(step);
                                      // A null result means the helper had no conversion for this
                                      // step, so a non-null result is returned unchanged.
                                      if (convertedStep != null)
                                      {
                                          return convertedStep;
                                      }

                                      // The error names the "step" parameter, so a caller mapping
                                      // an unhandled step type gets an exception instead of a null
                                      // or half-filled object.
                                      throw new ArgumentOutOfRangeException("step");
                                  });

            // Routine needs no special handling beyond the two members common to every step map.
            CreateMap<Routine, RoutineOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType));

            // The source Name becomes ParameterCode. ParameterName, the plain values and
            // DefinedNumberOfDecimals stay at their defaults after mapping. The before and after
            // XML strings are each parsed into a value record.
            CreateMap<ParameterProgramming, ParameterProgrammingOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.ParameterCode, x => x.MapFrom(s => s.Name))
                .ForMember(x => x.ParameterName, x => x.Ignore())
                .ForMember(x => x.ValueBefore, x => x.Ignore())
                .ForMember(x => x.ValueAfter, x => x.Ignore())
                .ForMember(x => x.ValueRecordBefore, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ValueBefore)))
                .ForMember(x => x.ValueRecordAfter, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ValueAfter)))
                .ForMember(x => x.DefinedNumberOfDecimals, x => x.Ignore())
                .ForMember(x => x.IsPassed, x => x.MapFrom(s => s.IsPassed));


            // This second map for ParameterProgramming uses only ValueBefore as the read value,
            // and ValueAfter plays no part here. The caller has to ask for
            // ParameterReadoutOperationStepInformation explicitly to get this shape.
            CreateMap<ParameterProgramming, ParameterReadoutOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.ParameterCode, x => x.MapFrom(s => s.Name))
                .ForMember(x => x.ParameterName, x => x.Ignore())
                .ForMember(x => x.Value, x => x.Ignore())
                .ForMember(x => x.ValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ValueBefore)));

            // SwdlOperation is translated through SetSwdlOperation rather than copied, and the
            // list of affected nodes is left for other code to fill.
            CreateMap<SoftwareDownload, SoftwareDownloadOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.AffectedNodeInformations, x => x.Ignore())
                .ForMember(x => x.SwdlOperation, x => x.MapFrom(s => OperationStepConversions.SetSwdlOperation(s.SwdlOperation)));

            // Fault tracing results carry only the members common to every step map, plus whatever
            // maps by matching names.
            CreateMap<FaultTracingResult, FaultTracingResultOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType));

            // Current, Min and Max are each parsed from XML into the measured, min and max
            // records, and the plain value members are ignored.
            CreateMap<Calibration, CalibrationOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.MeasuredValue, x => x.Ignore())
                .ForMember(x => x.MinValue, x => x.Ignore())
                .ForMember(x => x.MaxValue, x => x.Ignore())
                .ForMember(x => x.MeasuredValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.Current)))
                .ForMember(x => x.MinValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.Min)))
                .ForMember(x => x.MaxValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.Max)))
                .ForMember(x => x.DefinedNumberOfDecimals, x => x.Ignore());

            // Only ExpectedValueMax has a guard. An empty string gives a null max record, so a
            // measurement with no upper limit maps without parsing. ExpectedValueMin and
            // MeasuredValue_ are always passed to FromXml. The source member MeasuredValue_
            // carries the trailing underscore, so it has to be named explicitly.
            CreateMap<MeasuredValue, ElectricalTestOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.MeasuredValue, x => x.Ignore())
                .ForMember(x => x.ExpectedValueMin, x => x.Ignore())
                .ForMember(x => x.ExpectedValueMax, x => x.Ignore())
                .ForMember(x => x.MeasuredValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.MeasuredValue_)))
                .ForMember(x => x.ExpectedValueMinRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ExpectedValueMin)))
                .ForMember(x => x.ExpectedValueMaxRecord, x => x.MapFrom(s => s.ExpectedValueMax == "" ? null : SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ExpectedValueMax)));

            // Same source and member rules as the electrical test map, including the empty-string
            // check on ExpectedValueMax, but with a different destination class. This map also
            // ignores DefinedNumberOfDecimals.
            CreateMap<MeasuredValue, MeasuredValueOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.MeasuredValue, x => x.Ignore())
                .ForMember(x => x.ExpectedValueMin, x => x.Ignore())
                .ForMember(x => x.ExpectedValueMax, x => x.Ignore())
                .ForMember(x => x.MeasuredValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.MeasuredValue_)))
                .ForMember(x => x.ExpectedValueMinRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ExpectedValueMin)))
                .ForMember(x => x.ExpectedValueMaxRecord, x => x.MapFrom(s => s.ExpectedValueMax == "" ? null : SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.ExpectedValueMax)))
                .ForMember(x => x.DefinedNumberOfDecimals, x => x.Ignore());

            // Every member is copied one to one by explicit MapFrom, including TestEvaluaution
            // spelled as on both sides. None of these values is parsed from XML.
            CreateMap<RootcauseLogging, RootcauseLoggingOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.TestId, x => x.MapFrom(src => src.TestId))
                .ForMember(x => x.Name, x => x.MapFrom(src => src.Name))
                .ForMember(x => x.StartTime, x => x.MapFrom(src => src.StartTime))
                .ForMember(x => x.StopTime, x => x.MapFrom(src => src.StopTime))
                .ForMember(x => x.TestTime, x => x.MapFrom(src => src.TestTime))
                .ForMember(x => x.TestResult, x => x.MapFrom(src => src.TestResult))
                .ForMember(x => x.UserInput, x => x.MapFrom(src => src.UserInput))
                .ForMember(x => x.FailureMode, x => x.MapFrom(src => src.FailureMode))
                .ForMember(x => x.TestEvaluaution, x => x.MapFrom(src => src.TestEvaluaution))
                .ForMember(x => x.TestName, x => x.MapFrom(src => src.TestName))
                .ForMember(x => x.RootCause, x => x.MapFrom(src => src.RootCause))
                .ForMember(x => x.TestPurpose, x => x.MapFrom(src => src.TestPurpose))
                .ForMember(x => x.ReferenceValue, x => x.MapFrom(src => src.ReferenceValue));

            // The user's entered value arrives as an XML string and is kept only as a parsed
            // record. The plain Value member is ignored.
            CreateMap<UserInput, UserInputOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType))
                .ForMember(x => x.Value, x => x.Ignore())
                .ForMember(x => x.ValueRecord, x => x.MapFrom(s => SeldeVan.Waf.Common.ValueRecord.Conversion.ValueRecordConverter.FromXml(s.Value)))
                .ForMember(x => x.DefinedNumberOfDecimals, x => x.Ignore());

            // Ovt steps use only the members common to every step map and copy everything else by
            // name.
            CreateMap<Ovt, OvtOperationStepInformation>()
                .ForMember(x => x.ShouldPrintHeader, x => x.Ignore())
                .ForMember(x => x.OperationType, x => x.MapFrom(s => s.OperationStepType));
        }
    }

}
