/*
 * Chooses the tooltip text for a name label from three bound values: an operation value, a
 * diagnostic address and a license key string. The rule matches the checkbox tooltip converter;
 * only the default text differs. If the key is not "VCE" and the operation text is "21.2.0" or the
 * address is the SEM module name, the offline-programming tip is shown; otherwise the
 * control-units tip is shown.
 */
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Converters
{
  public class NameLabelToolTipValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values == null)
            {
                return string.Empty;
            }
            string packageOperation = values[0].ToString();
            string diagAddress = ((string)values[1]) ?? string.Empty;
            // An unresolved key binding falls straight to the default tip, so the cast below only
            // ever sees a real value.
            if (values[2] == DependencyProperty.UnsetValue)
            {
                return UiTexts.msgControlUnitsOrderSoftware_Tip;
            }
            string offlineProgrammingLicenseKey = ((string)values[2]) ?? string.Empty;

            if ((offlineProgrammingLicenseKey != "VCE")&& (packageOperation == "21.2.0" || diagAddress == "Services and Entertainment Module (SEM)"))
            {
                return UiTexts.msgOfflineProgrammingSemNa_Tip;
            }
            return UiTexts.msgControlUnitsOrderSoftware_Tip;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            return new object[] { DependencyProperty.UnsetValue };
        }
    }
}
