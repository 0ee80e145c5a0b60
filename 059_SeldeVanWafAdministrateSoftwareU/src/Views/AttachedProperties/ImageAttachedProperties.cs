/*
 * Attached properties that let XAML turn a plain Image into a fixed-size message icon by setting
 * an icon kind and a size class. Each property's change callback ignores targets that are not an
 * Image and otherwise calls SetValues. SetValues reads both current values from the element, so
 * the result does not depend on which property is set first, and every later change recomputes
 * size and source together. Image sizes and image sources come from the Images helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.AttachedProperties
{
    /// <summary>
    /// Static-only holder for the two attached properties; the debugger attribute makes the
    /// debugger step over its code instead of into it.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    public class ImageAttachedProperties
    {
        /// <summary>
        /// Attached property holding which message icon to show; its callback applies only when the
        /// target is an Image and then recomputes size and source from both properties.
        /// </summary>
        public static readonly DependencyProperty ImageTypeProperty = DependencyProperty.RegisterAttached("ImageType", typeof(UserMessageImageType), typeof(ImageAttachedProperties), new PropertyMetadata((o, args) =>
        {
            var image = o as Image;
            if (image == null)
            {
                return;
            }

            SetValues(o, args);
        }));

        /// <summary>
        /// Attached property holding the size class; it triggers the same recomputation as
        /// ImageType, so both properties stay in step.
        /// </summary>
        public static readonly DependencyProperty SizeTypeProperty = DependencyProperty.RegisterAttached("SizeType", typeof(ImageSizeType), typeof(ImageAttachedProperties), new PropertyMetadata((o, args) =>
        {
            var image = o as Image;
            if (image == null)
            {
                return;
            }

            SetValues(o, args);
        }));

        /// <summary>
        /// The typed accessors follow the Get/Set naming WPF needs to resolve the attached property
        /// in XAML, and they accept only Image targets.
        /// </summary>
        public static UserMessageImageType GetImageType(Image image)
        {
            return (UserMessageImageType)image.GetValue(ImageTypeProperty);
        }

        public static void SetImageType(Image image, UserMessageImageType userMessageImageType)
        {
            image.SetValue(ImageTypeProperty, userMessageImageType);
        }

        public static ImageSizeType GetSizeType(Image image)
        {
            return (ImageSizeType)image.GetValue(SizeTypeProperty);
        }

        public static void SetSizeType(Image image, ImageSizeType imageSizeType)
        {
            image.SetValue(SizeTypeProperty, imageSizeType);
        }

        private static void SetValues(object o, DependencyPropertyChangedEventArgs args)
        {
            var image = o as Image;
            if (image == null)
            {
                return;
            }

            // Both values are read from the element rather than from args, because a change to
            // either property must be combined with the current value of the other one.
            var imageSizeType = (ImageSizeType)image.GetValue(SizeTypeProperty);
            var imagetype = (UserMessageImageType)image.GetValue(ImageTypeProperty);

            try
            {
                switch (imageSizeType)
                {
                    // Example: SizeType Medium with ImageType Warning gives Height 24, Width 24
                    // and the Warning24x24 source; an icon kind not listed under the chosen size
                    // still gets the new size but keeps its previous Source.
                    case ImageSizeType.Small:
                        image.Height = 16;
                        image.Width = 16;
                        switch (imagetype)
                        {
                            case UserMessageImageType.Information:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeSmall.Information16x16);
                                break;
                            case UserMessageImageType.Warning:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeSmall.Warning16x16);
                                break;
                            case UserMessageImageType.Error:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeSmall.Error16x16);
                                break;
                        }

                        break;
                    case ImageSizeType.Medium:
                        image.Height = 24;
                        image.Width = 24;
                        switch (imagetype)
                        {
                            case UserMessageImageType.Information:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeMedium.Information24x24);
                                break;
                            case UserMessageImageType.Warning:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeMedium.Warning24x24);
                                break;
                            case UserMessageImageType.Error:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeMedium.Error24x24);
                                break;
                        }

                        break;
                    // Only the Large size maps Confirmation (shown as a question icon) and
                    // Authorization; with Small or Medium those kinds set no source.
                    case ImageSizeType.Large:
                        image.Height = 32;
                        image.Width = 32;
                        switch (imagetype)
                        {
                            case UserMessageImageType.Information:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.Information32x32);
                                break;
                            case UserMessageImageType.Confirmation:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.Question32x32);
                                break;
                            case UserMessageImageType.Warning:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.Warning32x32);
                                break;
                            case UserMessageImageType.Error:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.Error32x32);
                                break;
                            case UserMessageImageType.Authorization:
                                image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.Authorization32x32);
                                break;
                        }

                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the image lookup or from setting properties is traced and not
                // rethrown, so the property change itself still completes.
                Tracer.TraceException(ex);
            }
        }
    }
}
