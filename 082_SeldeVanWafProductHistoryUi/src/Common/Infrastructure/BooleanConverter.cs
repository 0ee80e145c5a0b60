/*
 * Reduces a bound value to a bool, which can be inverted. A DateTime counts as true when it is at
 * or after the fixed cutoff in the code. A bool passes through unchanged. Any other value,
 * including null, counts as false. The converter is one-way.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;

    [ValueConversion(typeof(TaskTypes), typeof(Visibility))]
    public class BooleanConverter : IValueConverter
    {
        /// <summary>
        /// When set, every result is negated, so a null or unrecognized value then yields true.
        /// </summary>
        public bool Invert { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = false;
            if (value is DateTime)
            {
                result = (DateTime)value >= new DateTime(1986, 1, 1);
            }
            else if (value is bool)
            {
                result = (bool)value;
            }

            if (Invert)
            {
                return !result;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
