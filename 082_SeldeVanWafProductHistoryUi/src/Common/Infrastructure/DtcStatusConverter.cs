/*
 * Turns a fault status, passed as a string, into one of three localized labels: active, inactive
 * or pending. Currently and previously active statuses both map to active. Undefined, Other and
 * the literal "Inactive" map to inactive. Any other text, or a value that is not a string, is
 * traced as a warning and shown as an empty string. The converter is one-way.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
    using SeldeVan.Waf.ProductService.Services;

    public class DtcStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var version = value as string;

            // The comparisons use the enum member names produced by ToString, so the bound text
            // must match those names exactly, including case.
            if (version == J1939FaultStatusType.CurrentlyActive.ToString()
                || version == J1939FaultStatusType.PreviouslyActive.ToString())
            {
                return UiTexts.strActive;
            }

            // The literal "Inactive" is accepted in addition to the enum names, just as "Pending"
            // is accepted below.
            if (version == "Inactive"
                || version == J1939FaultStatusType.Undefined.ToString()
                || version == J1939FaultStatusType.Other.ToString())
            {
                return UiTexts.strInactive;
            }

            if (version == "Pending" || version == J1939FaultStatusType.Pending.ToString())
            {
                return UiTexts.strPending;
            }

            Tracer.TraceWarning("status not recognized: {0} ", version);

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
