/*
 * Computes a maximum height for the task grid from the main window height. It subtracts the header
 * and row allowances plus an optional gap from the parameter, keeps 95 percent of the remainder,
 * and clamps the result to the range 0 to 500.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    [ValueConversion(typeof(double), typeof(double))]
    public class TaskMaxHeightConverter : IValueConverter
    {
        private const double TaskDataGridHeaderHeight = 75;
        private const double TaskDataGridRowHeight = 25;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed double; any other type throws on the cast.
            var principalWindowHeight = (double)value;
            // A missing or unparsable parameter leaves the gap at 0. TryParse reads the parameter
            // with the current culture.
            double.TryParse(parameter as string, out var additionalGap);

            var placeavailable = principalWindowHeight - TaskDataGridHeaderHeight - TaskDataGridRowHeight - additionalGap;
            // Example: a height of 700 with parameter "100" gives 700 - 75 - 25 - 100 = 500, and
            // 500 times 0.95 = 475.
            placeavailable *= 0.95;
            placeavailable = placeavailable > 500 ? 500 : placeavailable;
            placeavailable = placeavailable < 0 ? 0 : placeavailable;

            return placeavailable;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
