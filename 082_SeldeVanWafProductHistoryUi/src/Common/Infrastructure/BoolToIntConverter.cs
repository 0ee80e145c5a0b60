/*
 * Maps a bool to an int and back. Without a parameter, true and false become 1 and 0. With a
 * semicolon-separated parameter, the first number is used for false and the second for true.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    public class BoolToIntConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
            {
                return (bool)value ? 1 : 0;
            }

            var mode = ((string)parameter).Split(';');
            // With parameter "5;7", true gives 7 and false gives 5. A parameter without a
            // semicolon falls back to 1 and 0.
            return mode.Length >= 2 ? ((bool)value ? int.Parse(mode[1]) : int.Parse(mode[0])) : ((bool)value ? 1 : 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null)
            {
                return (int)value > 0;
            }

            var mode = ((string)parameter).Split(';');
            // With a two-part parameter, only an exact match of the second number maps back to
            // true; with "5;7", 7 gives true while 5 or 6 give false.
            return mode.Length >= 2 ? (int)value == int.Parse(mode[1]) : (int)value > 0;
        }
    }
}
