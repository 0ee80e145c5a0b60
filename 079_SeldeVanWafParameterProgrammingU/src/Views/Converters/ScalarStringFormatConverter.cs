using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters
{
    internal class ScalarStringFormatConverter : IMultiValueConverter
    {
        #region IMultiValueConverter implementation

        /// <summary>
        /// Convert values into formatted string
        /// </summary>
        /// <param name="values">Value 0 = double value to format, Value 1 = Number of decimals (measurement value only), Value 2 = Dimension of value (measurement value only)</param>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Just display value if "value" is not a double or "DecimalsToDisplay" is not a int
            if (values.Length < 2 || !(values[0] is double) || !(values[1] is int))
            {
                return values[0];
            }

            double value = (double)values[0];
            int decimalsToDisplay = (int)values[1];
            string formatString = string.Format("F{0}", decimalsToDisplay);

            // Third value only exists for measurement values
            string dimension = (values.Length >= 3 && values[2] is string) ? (string)values[2] : null;
            if (string.IsNullOrWhiteSpace(dimension))
            {
                return value.ToString(formatString);
            }
            else
            {
                return string.Format("{0} {1}", value.ToString(formatString), dimension);
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            object result = DependencyProperty.UnsetValue;

            try
            {
                if (targetTypes[0] == typeof(double))
                {
                    result = System.Convert.ToDouble(value);
                }

                if (targetTypes[0] == typeof(string))
                {
                    result = value.ToString();
                }
            }
            catch
            {
                result = DependencyProperty.UnsetValue;
            }

            return new object[] { result };
        }

        #endregion IMultiValueConverter implementation
    }
}
