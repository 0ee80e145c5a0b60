/*
 * Chooses a Visibility from a task type. With the parameter "link" in any case, HardwareHistory
 * and SoftwareHistory are visible and every other type is collapsed. Without it, the result is
 * reversed, so the two settings never both give Visible for the same task type.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;

    public class TaskTypeLinkTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a TaskTypes; null or any other type throws on the cast.
            var type = (TaskTypes)value;
            var additionalInformation = parameter as string;
            // Any other parameter text, or no parameter, takes the reversed branch below.
            if (additionalInformation != null && additionalInformation.ToLower() == "link")
            {
                switch (type)
                {
                    case TaskTypes.HardwareHistory:
                    case TaskTypes.SoftwareHistory:
                        return Visibility.Visible;
                    default:
                        return Visibility.Collapsed;
                }
            }

            switch (type)
            {
                case TaskTypes.HardwareHistory:
                case TaskTypes.SoftwareHistory:
                    return Visibility.Collapsed;
                default:
                    return Visibility.Visible;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
