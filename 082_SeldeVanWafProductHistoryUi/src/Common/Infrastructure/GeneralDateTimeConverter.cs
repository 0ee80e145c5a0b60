/*
 * Formats a date-time value with the general "G" pattern, short date plus long time, for display.
 * It returns an empty string for null and for values earlier than SqlDateTime.MinValue. The
 * converter is one-way.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    public class GeneralDateTimeConverter : IValueConverter
    {
        private const string GeneralFormatLongTime = "G";

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ChangeType throws for values that cannot become a DateTime, and the exception is not
            // caught here.
            var dateTimeValue = value == null ? null : System.Convert.ChangeType(value, typeof(DateTime));

            if (value != null && dateTimeValue != null)
            {
                var v = (DateTime)dateTimeValue;

                // DateTime.MinValue, and any other value below the smallest SQL Server datetime,
                // renders as empty text instead of a date.
                if (v >= SqlDateTime.MinValue.Value)
                {
                    // ToString without a provider formats with the thread's current culture, not
                    // the culture argument of the binding.
                    return v.ToString(GeneralFormatLongTime);
                }
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
