/*
 * Turns an update status into a newly built image element: an animated work image while running,
 * and a styled static icon for success, partial success and failure. Unavailable yields no image,
 * so the target keeps its fallback. Verbose tracing brackets each conversion.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Converters
{
    [ValueConversion(typeof(UpdateProgressStatus), typeof(Image))]
    internal class UpdateProgressStatusToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Tracer.TraceVerboseEntered();

            // A value that is not an UpdateProgressStatus, including null, makes this cast throw
            // out of Convert.
            UpdateProgressStatus updateProgressStatus = (UpdateProgressStatus)value;
            Image image = null;

            // A new element is built on every call, so no image instance is shared between bound
            // targets.
            switch (updateProgressStatus)
            {
                case UpdateProgressStatus.Running:
                    image = new WafAnimatedImage(WafAnimatedImage.ImgType.Work_Small, false) { RunAnimation = true };
                    break;
                case UpdateProgressStatus.Successful:
                    // FindResource throws if the waf:GridCellImage style is not in the application
                    // resources; the three static icons all share this style.
                    image = new Image
                    {
                        Style = Application.Current.FindResource("waf:GridCellImage") as Style,
                        Source = Images.GetImageSource(Images.ImageTypeSmall.GreenCheck)
                    };
                    break;
                case UpdateProgressStatus.PartiallySuccessful:
                    image = new Image
                    {
                        Style = Application.Current.FindResource("waf:GridCellImage") as Style,
                        Source = Images.GetImageSource(Images.ImageTypeSmall.WarningMarkedCircle)
                    };
                    break;
                case UpdateProgressStatus.Failed:
                    image = new Image
                    {
                        Style = Application.Current.FindResource("waf:GridCellImage") as Style,
                        Source = Images.GetImageSource(Images.ImageTypeSmall.Error)
                    };
                    break;
                // Unavailable and any unlisted value leave the image null.
                default:
                    break;
            }

            Tracer.TraceVerboseLeaving();
            // Null becomes UnsetValue, so the target gets its fallback or default instead of a
            // null image.
            return (image != null) ? image : DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unlike the other converters, ConvertBack returns UnsetValue instead of throwing.
            return DependencyProperty.UnsetValue;
        }
    }
}
