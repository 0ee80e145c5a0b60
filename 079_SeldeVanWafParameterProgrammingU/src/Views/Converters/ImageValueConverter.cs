/*
 * Turns a key bound in XAML into an image source for display, and works one way only. Convert
 * calls ToString on the bound value and matches the result exactly and case-sensitively against a
 * fixed list of keys. Each key maps to a member of Images.ImageTypeSmall or
 * Images.ImageTypeMedium, which is passed to Images.GetImageSource. ConvertBack never produces a
 * value.
 */
using System;
using System.Windows;
using System.Windows.Data;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters
{
    /// <summary>
    /// comvert string names og images into ImageSource.
    /// </summary>
    public class ImageValueConverter : IValueConverter
    {
        /// <summary>
        /// A null value gives a null key through the null-conditional ToString, which reaches the
        /// default branch, so null and any unlisted key both give a null image rather than an
        /// exception. The value need not be a string: an enum member named SmallSave would match
        /// too, because matching uses its ToString text.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch (value?.ToString())
            {
                case "SmallPrint":
                    return Images.GetImageSource(Images.ImageTypeSmall.Print);
                case "SmallDelete":
                    return Images.GetImageSource(Images.ImageTypeSmall.Delete);
                case "SmallEdit":
                    return Images.GetImageSource(Images.ImageTypeSmall.Edit);
                case "SmallInformation":
                    return Images.GetImageSource(Images.ImageTypeSmall.Information);
                case "SmallNote":
                    return Images.GetImageSource(Images.ImageTypeSmall.Note);
                case "SmallSave":
                    return Images.GetImageSource(Images.ImageTypeSmall.Save);
                case "SmallSearch":
                    return Images.GetImageSource(Images.ImageTypeSmall.Search);
                case "SmallStatusConfirm":
                    return Images.GetImageSource(Images.ImageTypeSmall.StatusConfirm);
                case "SmallWarning":
                    return Images.GetImageSource(Images.ImageTypeSmall.Warning);
                case "SmallFile":
                    return Images.GetImageSource(Images.ImageTypeSmall.File);
                case "SmallCopy":
                    return Images.GetImageSource(Images.ImageTypeSmall.Copy);
                case "SmallImport":
                    return Images.GetImageSource(Images.ImageTypeSmall.Import);
                // The Move and Angle keys carry no Small prefix and are taken from the medium
                // image set, unlike the other keys.
                case "MoveLeft":
                    return Images.GetImageSource(Images.ImageTypeMedium.MoveLeft);
                case "MoveRight":
                    return Images.GetImageSource(Images.ImageTypeMedium.MoveRight);
                case "SmallSendOrder":
                    return Images.GetImageSource(Images.ImageTypeSmall.SendOrder);
                case "AngleDoubleLeft":
                    return Images.GetImageSource(Images.ImageTypeMedium.AngleDoubleLeft);
                case "AngleDoubleRight":
                    return Images.GetImageSource(Images.ImageTypeMedium.AngleDoubleRight);
                case "AngleLeft":
                    return Images.GetImageSource(Images.ImageTypeMedium.AngleLeft);
                case "AngleRight":
                    return Images.GetImageSource(Images.ImageTypeMedium.AngleRight);
                case "WritingError":
                    return Images.GetImageSource(Images.ImageTypeSmall.WritingError);
                default:
                    return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returning DependencyProperty.UnsetValue tells the binding engine there is nothing to
            // write back, so the binding source is left unchanged.
            return DependencyProperty.UnsetValue;
        }
    }
}
