/*
 * Converts numbers between a source and a target measurement system and unit for a node electrical
 * architecture, and carries a decimal count. Arrays convert to the target system as a conversion
 * result. Single values convert either way between the units.
 */
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    internal interface IValueConverter
    {
        MeasurementSystem SourceSystem { get; }
        MeasurementSystem TargetSystem { get; }
        IMeasurementUnit SourceUnit { get; }
        IMeasurementUnit TargetUnit { get; }
        NodeElectricalArchitecture Architecture { get; }
        int NumberOfDecimals { get; }
        ConversionResult ToTargetSystem(double[] values);
        double ToTargetUnit(double value);
        double ToSourceUnit(double value);
    }
}
