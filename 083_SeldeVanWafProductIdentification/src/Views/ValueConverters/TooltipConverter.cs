using System;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using System.Windows;
using System.Windows.Data;
using System.Globalization;
using SeldeVan.Waf.BusinessRules;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.ValueConverters
{
    /// <summary>
    /// Gets tooltip based on mismatch type
    /// </summary>
    public class TooltipConverter : IValueConverter
    {
        /// <summary>
        /// Gets the tooltip.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static object GetTooltip(MismatchType? type)
        {
            if (type.HasValue)
            {
                switch (type)
                {
                    case MismatchType.CompareDerating:
                        return UiTexts.strStatusIcon_Alert_Tip;
                    case MismatchType.ControlUnitMismatch:
                        return UiTexts.strStatusIcon_Negative_Tip;
                    default:
                        break;
                }
            }
            return DependencyProperty.UnsetValue;
        }

        /// <summary>
        /// Converts a value.
        /// </summary>
        /// <param name="value">The value produced by the binding source.</param>
        /// <param name="targetType">The type of the binding target property.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// A converted value. If the method returns null, the valid null value is used.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return DependencyProperty.UnsetValue;
            }

            if (value is MismatchType)
            {
                return GetTooltip((MismatchType)value);
            }
            return DependencyProperty.UnsetValue;

        }

        /// <summary>
        /// Converting back is not supported.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>
        /// Nothing; always throws.
        /// </returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
