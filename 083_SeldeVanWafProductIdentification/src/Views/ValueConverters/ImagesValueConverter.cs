/*
 * Turns a bound value into an image source for XAML. IconType, ImageType and ImageTypeSmall values
 * go to the matching Images.GetImageSource overload. A bool becomes an OK or negative status
 * image, and a MismatchType picks an alert, negative or "not" image. Null and any other type
 * return DependencyProperty.UnsetValue, so the binding uses its fallback value or the property
 * default. Only one-way binding is supported.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.Utility.Ui;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.ValueConverters
{
    internal class ImagesValueConverter: IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }
            else if (value is IconType)
            {
                return Images.GetImageSource((IconType)value);
            }
            else if (value is ImageType)
            {
                return Images.GetImageSource((ImageType)value);
            }
            else if (value is ImageTypeSmall)
            {
                return Images.GetImageSource((ImageTypeSmall)value);
            }
            else if (value is bool)
            {
                // true shows StatusOk and false shows StatusNeg.
                if ((bool)value)
                {
                    return Images.GetImageSource(ImageTypeSmall.StatusOk);
                }
                else
                {
                    return Images.GetImageSource(ImageTypeSmall.StatusNeg);
                }
            }
            else if (value is MismatchType)
            {
                // CompareDerating maps to Alert and ControlUnitMismatch to StatusNeg. Any other
                // mismatch value falls to the default and shows Not.
                switch ((MismatchType)value)
                {
                    case MismatchType.CompareDerating:
                        return Images.GetImageSource(ImageTypeSmall.Alert);
                    case MismatchType.ControlUnitMismatch:
                        return Images.GetImageSource(ImageTypeSmall.StatusNeg);
                    default:
                        return Images.GetImageSource(ImageTypeSmall.Not);
                }
            }

            return System.Windows.DependencyProperty.UnsetValue;
        }


        /// <summary>
        /// Throwing here means the converter only works in one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
