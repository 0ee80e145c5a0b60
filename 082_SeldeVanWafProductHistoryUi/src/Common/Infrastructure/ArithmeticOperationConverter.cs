/*
 * Applies one arithmetic operation, chosen by the Operation property, to the bound value and the
 * converter parameter. Both are first read as decimals. The result is then changed to the
 * binding's target type. The converter is one-way: converting back yields
 * DependencyProperty.UnsetValue, so no value is written to the source.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    internal class ArithmeticOperationConverter : IValueConverter
    {
        public ArithmeticOperation Operation { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Both operands go through ToDecimal, so a parameter written in markup as text is
            // parsed the same way as a string value; e.g. value 10 and parameter "2.5" with
            // Multiply gives 25.
            var source = ToDecimal(value);
            var operand = ToDecimal(parameter);

            decimal result;

            switch (Operation)
            {
                case ArithmeticOperation.Add:
                    result = source + operand;
                    break;

                case ArithmeticOperation.Subtract:
                    result = source - operand;
                    break;

                case ArithmeticOperation.Multiply:
                    result = source * operand;
                    break;

                case ArithmeticOperation.Divide:
                    // A zero operand makes decimal division throw DivideByZeroException, which is
                    // not caught here.
                    result = source / operand;
                    break;
                default:
                    // Reached for any Operation value other than the four handled above.
                    throw new InvalidOperationException($"Unknown operation={Operation}");
            }

            // ChangeType hands the binding a value of its own type, e.g. 25m becomes 25.0 for a
            // double target instead of a boxed decimal.
            return System.Convert.ChangeType(result, targetType);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        private static decimal ToDecimal(object value)
        {
            try
            {
                // Strings use NumberStyles.Any with the invariant culture, so '.' is the decimal
                // separator whatever the UI culture is.
                if (value is string)
                {
                    return decimal.Parse((string)value, NumberStyles.Any, CultureInfo.InvariantCulture);
                }

                // Non-string values use Convert.ToDecimal, which turns null into 0.
                return System.Convert.ToDecimal(value);
            }
            catch (Exception e)
            {
                // Any parse or conversion failure is rethrown as ArgumentException, with the
                // original exception kept as the inner exception.
                throw new ArgumentException($"{value} cannot be converted to decimal.", nameof(value), e);
            }
        }
    }
}
