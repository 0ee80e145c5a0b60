using System;
using System.Windows;
using System.Windows.Data;
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters
{
    /// <summary>
    /// Converts a value if is of a particular type.
    /// </summary>
    [ValueConversion(typeof(object), typeof(bool), ParameterType = typeof(Type))]
    internal class TypeComparisonConverter : IValueConverter
    {
        #region IValueConverter implementation

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <returns>bool type.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }

            var type = parameter as Type;
            if (type == null)
            {
                throw new ArgumentException("ConverterParameter must be set to an instance of System.Type.", "parameter");
            }

            return type.IsAssignableFrom(value.GetType());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        #endregion IValueConverter implementation
    }
}
