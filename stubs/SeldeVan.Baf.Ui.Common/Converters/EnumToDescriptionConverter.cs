/*
 * Stand-in for SeldeVan.Baf.Ui.Common.Converters.EnumToDescriptionConverter (the maker's UI framework):
 * shows an enum value by the [Description]/[LocalizableDescription] on its field, else by its name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;

namespace SeldeVan.Baf.Ui.Common.Converters
{
    public class EnumToDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var enumValue = value as Enum;
            if (enumValue == null)
            {
                return value;
            }

            var field = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = field == null
                ? null
                : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute != null ? attribute.Description : enumValue.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
