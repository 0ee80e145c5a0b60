/*
 * Maps any value whose text is an integer to true when it equals zero and to false otherwise; null
 * passes through as null.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows.Data;

    /// <summary>
    /// Class to convert some integer value to the negative boolean.
    /// </summary>
    [ValueConversion(typeof(ICollection<>), typeof(bool))]
    public class IsZeroToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Takes an integer value and returns a negative boolean.
        /// </summary>
        /// <param name="value">The value being the integer produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// True - if the integer == 0.
        /// False - if the integer != 0
        /// The negative boolean represantion of the integer value.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            // The value is parsed from its ToString text, so 0, the string "0" and a long 0 all
            // give true, and 5 gives false. Text that is not a whole number within int range makes
            // int.Parse throw.
            int convertedValue = int.Parse(value.ToString());

            return convertedValue == 0;
        }

        /// <summary>
        /// Converts the value back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>
        /// Value in boolean returned
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The boolean is returned unchanged rather than turned back into an integer, so a
            // two-way binding writes a bool back to its source.
            return value;
        }
    }
}
