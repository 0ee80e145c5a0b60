/*
 * Converts an InlineMessageType to a bool for WPF bindings. Any value other than None gives true,
 * while None, null or a value of another type gives false. ConvertBack throws
 * NotSupportedException, so bindings that use it can only be one-way.
 */
namespace SeldeVan.Waf.Login.Ui.Views.Converters
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using SeldeVan.Waf.Ui.Common;

    [ValueConversion(typeof(InlineMessageType), typeof(bool))]
    public class InlineMessageTypeIsVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,object parameter, CultureInfo culture)
        {
            // The type test sends null and boxed values of other types to false.
            if (value is InlineMessageType)
            {
                if ((InlineMessageType)value == InlineMessageType.None)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
