/*
 * The attached property ImagesSourceName of the WAF image set (namespace of SeldeVan.Waf.Utility.Ui, which does not
 * hold it; kept here, internal, for this part's status images): a name "<ImageType enum>.<value>", e.g.
 * "ImageTypeSmall.Pass", sets the Image's Source to that image of SeldeVan.Waf.Utility.Ui.Images.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SeldeVan.Waf.Utility.Ui.AttachedProperties
{
    internal static class ImagesSource
    {
        public static readonly DependencyProperty ImagesSourceNameProperty = DependencyProperty.RegisterAttached(
            "ImagesSourceName", typeof(string), typeof(ImagesSource), new PropertyMetadata(null, OnImagesSourceNameChanged));

        public static string GetImagesSourceName(DependencyObject element)
        {
            return (string)element.GetValue(ImagesSourceNameProperty);
        }

        public static void SetImagesSourceName(DependencyObject element, string value)
        {
            element.SetValue(ImagesSourceNameProperty, value);
        }

        private static void OnImagesSourceNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = d as Image;
            if (image != null)
            {
                image.Source = ToImageSource(e.NewValue as string);
            }
        }

        private static ImageSource ToImageSource(string name)
        {
            var parts = (name ?? string.Empty).Split('.');
            if (parts.Length != 2)
            {
                return null;
            }

            var enumType = typeof(Images).GetNestedType(parts[0]);
            if (enumType == null || !enumType.IsEnum || !Enum.IsDefined(enumType, parts[1]))
            {
                return null;
            }

            var method = typeof(Images).GetMethods().First(m => m.Name == "GetImageSource" && m.GetParameters()[0].ParameterType == enumType);
            return (ImageSource)method.Invoke(null, new[] { Enum.Parse(enumType, parts[1]) });
        }
    }
}
