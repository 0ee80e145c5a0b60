/*
 * Creates value converters from a source system and unit to a target system. One overload also
 * takes the target unit explicitly. Both take a decimal count and a node architecture.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    internal interface IValueConverterFactory
    {
        IValueConverter Create(MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, int numberOfDecimals, NodeElectricalArchitecture architecture);
        IValueConverter Create(MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, IMeasurementUnit targetUnit, int numberOfDecimals, NodeElectricalArchitecture architecture);
    }
}
