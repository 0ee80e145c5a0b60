/*
 * Shows a labelled date that switches to an error look when IsDateValid is false. Date and
 * IsDateValid share one change callback that applies either the normal or the error style. The two
 * Style properties copy each new value onto the label and value text blocks. The constructor makes
 * the control the data context of its own content, so the XAML binds to these properties. The
 * error brush and warning image are loaded at construction, except in the designer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    /// Timestamp
    /// </summary>
    public partial class Timestamp : UserControl
    {
        /// <summary>
        /// Date also uses IsDateValid_Changed, so each date change re-applies the style for the
        /// current validity.
        /// </summary>
        public static readonly DependencyProperty DateProperty = DependencyProperty.Register("Date", typeof(DateTime?), typeof(Timestamp), new UIPropertyMetadata(null, IsDateValid_Changed));
        /// <summary>
        /// Defaults to true, so a new instance starts in the normal style.
        /// </summary>
        public static readonly DependencyProperty IsDateValidProperty = DependencyProperty.Register("IsDateValid", typeof(bool), typeof(Timestamp), new UIPropertyMetadata(true, IsDateValid_Changed));
        public static readonly DependencyProperty TextBlockLabelStyleProperty = DependencyProperty.Register("TextBlockLabelStyle", typeof(Style), typeof(Timestamp), new UIPropertyMetadata(null, TextBlockLabelStyleChanged));
        public static readonly DependencyProperty TextBlockValueStyleProperty = DependencyProperty.Register("TextBlockValueStyle", typeof(Style), typeof(Timestamp), new UIPropertyMetadata(null, TextBlockValueStyleChanged));

        /// <summary>
        /// Stays null if the resource lookup fails; the error style then sets a null foreground.
        /// </summary>
        private SolidColorBrush _errorBrush;

        /// <summary>
        /// Styles are set up before the control becomes the data context of its root content
        /// element.
        /// </summary>
        public Timestamp()
        {
            InitializeComponent();
            InitializeStyles();
            ((FrameworkElement)this.Content).DataContext = this;
        }

        /// <summary>
        /// Plain auto-properties rather than dependency properties, so they cannot be binding
        /// targets and raise no change notification.
        /// </summary>
        public string Label { get; set; }

        public Orientation TimestampOrientation { get; set; }

        public bool IsDateValid
        {
            get { return (bool)GetValue(IsDateValidProperty); }
            set { SetValue(IsDateValidProperty, value); }
        }

        public DateTime? Date
        {
            get { return (DateTime?)GetValue(DateProperty); }
            set { SetValue(DateProperty, value); }
        }

        public Style TextBlockLabelStyle
        {
            get { return (Style)GetValue(TextBlockLabelStyleProperty); }
            set { SetValue(TextBlockLabelStyleProperty, value); }
        }

        public Style TextBlockValueStyle
        {
            get { return (Style)GetValue(TextBlockValueStyleProperty); }
            set { SetValue(TextBlockValueStyleProperty, value); }
        }

        /// <summary>
        /// In design mode the resource lookup, image load and initial style are skipped. A failure
        /// at runtime, such as a missing brush key making FindResource throw, is only traced, and
        /// the normal style is still applied.
        /// </summary>
        private void InitializeStyles()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                try
                {
                    _errorBrush = (SolidColorBrush)FindResource("waf:MessageErrorBrush");
                    warningImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Warning);
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("Initialize styles exception" + ex.Message);
                }

                SetNormalStyle();
            }
        }

        private void CheckReliability()
        {
            if (IsDateValid)
            {
                SetNormalStyle();
                return;
            }

            SetErrorStyle();
        }

        private void SetErrorStyle()
        {
            TimestampTextBlock.Foreground = _errorBrush;
            TimestampLabelTextBlock.Foreground = _errorBrush;
            warningImage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// ClearValue removes the local Foreground, so the text blocks fall back to their styles.
        /// Hidden rather than Collapsed keeps the icon's space, so the text does not move when the
        /// warning appears.
        /// </summary>
        private void SetNormalStyle()
        {
            TimestampTextBlock.ClearValue(TextBlock.ForegroundProperty);
            TimestampLabelTextBlock.ClearValue(TextBlock.ForegroundProperty);
            warningImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Static, as dependency property callbacks must be; it forwards to the instance that
        /// changed.
        /// </summary>
        private static void IsDateValid_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Timestamp)d).CheckReliability();
        }

        private static void TextBlockLabelStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Timestamp)d).TimestampLabelTextBlock.Style = (Style)e.NewValue;
        }

        private static void TextBlockValueStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Timestamp)d).TimestampTextBlock.Style = (Style)e.NewValue;
        }
    }
}
