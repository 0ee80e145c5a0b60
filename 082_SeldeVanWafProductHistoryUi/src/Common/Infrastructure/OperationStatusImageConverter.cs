/*
 * Builds a 16-by-16 Image from a multi-binding whose values are the status text and the operation
 * type. The tooltip and the image resource name both come from OperationStatusConverterData. Input
 * that fails validation yields null, and converting back throws NotSupportedException.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.Utility.Ui;
    using SeldeVan.Waf.Utility.Ui.AttachedProperties;

    internal class OperationStatusImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!IsValuesValid(values))
            {
                return null;
            }

            return GetStatusImage(values);
        }

        private bool IsValuesValid(System.Collections.Generic.IList<object> values)
        {
            // Requires at least two values: a non-null status first and an OperationTypes second.
            // Any other type in the second slot, such as DependencyProperty.UnsetValue, fails the
            // check.
            return values != null && values.Count >= 2 && values[0] != null && values[1] is OperationTypes;
        }

        private Image GetStatusImage(System.Collections.Generic.IList<object> values)
        {
            // A new Image is created on every conversion. The status is resolved twice: once for
            // the tooltip and once for the image name.
            var image = new Image { Height = 16, Width = 16, ToolTip = OperationStatusConverterData.ConvertStatus((string)values[0], (OperationTypes)values[1], OperationStatusConverterData.StatusInformationType.ToolTip) };
            var imageName = (string)OperationStatusConverterData.ConvertStatus((string)values[0], (OperationTypes)values[1], OperationStatusConverterData.StatusInformationType.Image);

            // The picture is set through the ImagesSource attached property by name; a status that
            // is not found passes a null name.
            ImagesSource.SetImagesSourceName(image, imageName);

            return image;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
