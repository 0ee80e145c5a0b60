using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters
{
    /// <summary>
    /// Converts makes combobox select the default value which loaded from database
    /// Just to avoid unsychronized values
    /// </summary>
    public class ComboBoxDefaultValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            /* Extra precaution to make sure that combobox item has been
             * selected in the UI context before assigning to binding instance.*/
            if (value != null)
            {
                var isSelectedItem = (value as ComboBoxItem);
                if (isSelectedItem == null || isSelectedItem.Content != parameter)
                {
                    return value;
                }
            }
            return null;
        }
    }
}
