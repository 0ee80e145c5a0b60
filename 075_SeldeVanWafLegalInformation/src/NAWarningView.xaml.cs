/*
 * A WPF user control that shows five warning sections, each with a header, text and warning icon,
 * plus Continue and Cancel buttons. Construction runs InitializeComponent, applies named "waf:"
 * styles from resources, then loads the warning icon into the five images. Style and image
 * failures are traced and swallowed, so the control still appears. The choice reaches the caller
 * through the hosting window's DialogResult: true for Continue, false for Cancel. The buttons act
 * only when the control is the direct content of a Window.
 */
namespace SeldeVan.Waf.LegalInformation
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using SeldeVan.Baf.Utility.Tracing;
    using Waf.Utility.Ui;
    public partial class NAWarningView : UserControl
    {
        /// <summary>
        /// Click handlers are attached on Loaded, not here, so the buttons respond only once the
        /// control is in a visual tree.
        /// </summary>
        public NAWarningView()
        {
            this.InitUI();
            this.Loaded += new RoutedEventHandler(this.NAWarningView_Loaded);
        }

        /// <summary>
        /// InitializeComponent must run first, because the style and image steps dereference the
        /// named elements it creates.
        /// </summary>
        private void InitUI()
        {
            Tracer.TraceVerboseEntered();
            this.InitializeComponent();
            this.InitializeStyles();
            this.LoadImages();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// All five images get the same Warning icon. The assignments run in order, so an exception
        /// skips the remaining images, and it is only traced.
        /// </summary>
        private void LoadImages()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                this.WarningImage1.Source = Images.GetImageSource(Waf.Utility.Ui.Images.IconType.Warning);
                this.WarningImage2.Source = Images.GetImageSource(Waf.Utility.Ui.Images.IconType.Warning);
                this.WarningImage3.Source = Images.GetImageSource(Waf.Utility.Ui.Images.IconType.Warning);
                this.WarningImage4.Source = Images.GetImageSource(Waf.Utility.Ui.Images.IconType.Warning);
                this.WarningImage5.Source = Images.GetImageSource(Waf.Utility.Ui.Images.IconType.Warning);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// FindResource throws when a key is missing. Because one catch covers every assignment, a
        /// single missing key leaves every later element with its default style.
        /// </summary>
        private void InitializeStyles()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                this.Style = (Style)this.FindResource("waf:UserControl");
                this.PageContentPanel.Style = (Style)this.FindResource("waf:PageContentPanel");
                this.ConfirmTextBlock.Style = (Style)this.FindResource("waf:TextBlock");

                // Warning before reading sections.
                this.WarningBorder1.Style = (Style)this.FindResource("waf:MessageWarningBorder");
                // The numbered border and image pairs match the five sections and the five images
                // filled in LoadImages.
                this.WarningImage1.Style = (Style)this.FindResource("waf:MessageImage");

                // Warning and recommendation when driving.
                this.WarningBorder2.Style = (Style)this.FindResource("waf:MessageWarningBorder");
                this.WarningImage2.Style = (Style)this.FindResource("waf:MessageImage");

                // Warning and recommendation that certain people are required.
                this.WarningBorder3.Style = (Style)this.FindResource("waf:MessageWarningBorder");
                this.WarningImage3.Style = (Style)this.FindResource("waf:MessageImage");

                // Warning when using remote control equipment.
                this.WarningBorder4.Style = (Style)this.FindResource("waf:MessageWarningBorder");
                this.WarningImage4.Style = (Style)this.FindResource("waf:MessageImage");

                // Warning and caution when using jack stands.
                this.WarningBorder5.Style = (Style)this.FindResource("waf:MessageWarningBorder");
                this.WarningImage5.Style = (Style)this.FindResource("waf:MessageImage");

                // Layout components.
                this.HeaderBeforeTextBlock.Style = (Style)this.FindResource("waf:Header3TextBlock");
                this.HeaderIfDrivingTextBlock.Style = (Style)this.FindResource("waf:Header3TextBlock");
                this.HeaderRequiedPeopleTextBlock.Style = (Style)this.FindResource("waf:Header3TextBlock");
                this.HeaderWirelessTextBlock.Style = (Style)this.FindResource("waf:Header3TextBlock");
                this.HeaderJackStandTextBlock.Style = (Style)this.FindResource("waf:Header3TextBlock");

                // Text blocks for warning notifications.
#pragma warning disable SA1122
                this.WarningBeforeTextBlock.Style = (Style)this.FindResource("waf:TextBlock");
                this.WarningIfDrivingTextBlock.Style = (Style)this.FindResource("waf:TextBlock");
                this.WarningRequiedPeopleTextBlock.Style = (Style)this.FindResource("waf:TextBlock");
                this.WarningWirelessTextBlock.Style = (Style)this.FindResource("waf:TextBlock");
                this.WarningJackStandTextBlock.Style = (Style)this.FindResource("waf:TextBlock");
                this.ButtonBorder.Style = (Style)this.FindResource("waf:MessageBoxButtonBorder");
#pragma warning restore SA1122
                this.ContinueButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
                this.CancelButton.Style = (Style)this.FindResource("waf:MessageBoxButton");
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Attaches both button handlers; the buttons do nothing before this runs.
        /// </summary>
        private void NAWarningView_Loaded(object sender, RoutedEventArgs e)
        {
            this.ContinueButton.Click += new RoutedEventHandler(this.ContinueButton_Click);
            this.CancelButton.Click += new RoutedEventHandler(this.CancelButton_Click);
        }

        /// <summary>
        /// Sets DialogResult, which WPF accepts only on a window opened with ShowDialog, so the
        /// host is expected to be shown modally.
        /// </summary>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            // Parent is the Window only when this control is the window's direct Content; if it is
            // nested in a panel, neither button closes anything.
            if (this.Parent is Window)
            {
                Window window = (Window)this.Parent;
                window.DialogResult = false;
                window.Close();
            }

            Tracer.TraceVerboseLeaving();
        }

        private void ContinueButton_Click(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            // The wait cursor covers closing the window and is reset to null afterwards, so the
            // inherited cursor applies again.
            this.Cursor = System.Windows.Input.Cursors.Wait;

            if (this.Parent is Window)
            {
                Window window = (Window)this.Parent;
                window.DialogResult = true;
                window.Close();
            }

            this.Cursor = null;

            Tracer.TraceVerboseLeaving();
        }
    }
}
