/*
 * Code-behind for the about page control. The constructor loads the XAML, wires the close button,
 * applies named styles and sets the logo. An optional product name is kept until Loaded, when it
 * is handed to the AboutPresenter in RootPanel's DataContext, which builds all displayed text.
 * Closing removes the control from a parent Panel or closes its parent Window, then raises
 * CloseButtonClick so the host can react.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.About.Presenters;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.About
{
    /// <summary>
    /// Interaction logic for MainView.xaml
    /// Created date 07-10-03-11 09:59
    /// ------- Unit Test Information ---------
    /// Changed date  07-10-03-11 09:59
    /// </summary>
    public partial class MainView : UserControl
    {

        #region Fields

        /// <summary>
        /// Stays empty unless the string constructor is used; an empty name makes the presenter
        /// fall back to the application name or omit the product line.
        /// </summary>
        private string productName = string.Empty;

        #endregion

        #region Events

        /// <summary>
        /// Raised after the control has already detached itself or closed its window; the sender
        /// passed on is the close button, not this control.
        /// </summary>
        public event CloseButtonClickEventHandler CloseButtonClick;

        #region Event Handling

        /// <summary>
        /// Invokes the delegate directly, so callers check for subscribers first, as
        /// closeButton_Click does.
        /// </summary>
        protected virtual void OnCloseButtonClick(object sender)
        {
            this.CloseButtonClick(sender);
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the <see cref="MainView"/> class.
        /// </summary>
        public MainView()
        {
            // Must run before BindEvents and InitializeStyles, because both use the named elements
            // that the XAML creates.
            this.InitializeComponent();

            BindEvents();
            InitializeStyles();

            logoImage.Source = Images.GetImageSource(Images.ImageType.Welvolio);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so all setup has run before the name is stored;
        /// the name is only read later in UserControl_Loaded.
        /// </summary>
        public MainView(string productName) : this()
        {
            this.productName = productName;
        }

        #endregion

        #region Methods

        #region Binding

        private void BindEvents()
        {
            Tracer.TraceVerboseEntered();

            // The close handler is attached here in code, so closing depends on BindEvents having
            // run in the constructor.
            this.closeButton.Click += this.closeButton_Click;


            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region Initialization
        
        /// <summary>
        /// this method is used to initialize all styles
        /// </summary>
        [SuppressMessage("Smallest Possibile Catch", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Just in case of an exception during initialization, we don't want to break the view.")]
        private void InitializeStyles()
        {
            // FindResource throws when a style key cannot be resolved; the catch traces it and
            // keeps the view usable, but styles after the failing one are not applied.
            try
            {
                Tracer.TraceVerboseEntered();
                this.Style = (Style)this.FindResource("waf:UserControl");
                this.pageContentGrid.Style = (Style)this.FindResource("waf:PageContentGrid");
                this.descriptionTextBlock.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.descriptionTextBox.Style = (Style)this.FindResource("waf:ReadOnlyTextBox");
                this.generalInfoTextBox.Style = (Style)this.FindResource("waf:ReadOnlyTextBox");
                this.includedVersionTextBlock.Style = (Style)this.FindResource("waf:DataHeaderTextBlock");
                this.includedVersionTextBox.Style = (Style)this.FindResource("waf:ReadOnlyTextBox");
                this.ButtonBorder.Style = (Style)this.FindResource("waf:MessageBoxButtonBorder");
                this.closeButton.Style = (Style)this.FindResource("waf:MessageBoxButton");

                // This TextBlock is never shown; it only exists so the header style's top margin
                // can be read and reused.
                TextBlock headerTextBlock = new TextBlock();
                headerTextBlock.Style = (Style)this.FindResource("waf:HeaderTextBlock");

                // Thickness is a struct, so the margin is copied, changed and assigned back;
                // changing it in place would not affect the text box.
                Thickness generalInfoMargin = this.generalInfoTextBox.Margin;

                generalInfoMargin.Top = headerTextBlock.Margin.Top;

                this.generalInfoTextBox.Margin = generalInfoMargin;



            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }


            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region User Control event handlers

        /// <summary>
        /// Setting ProductName on the presenter is what triggers loading and formatting of all
        /// about information, so nothing is filled in before the control loads. RootPanel's
        /// DataContext is expected to be an AboutPresenter.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Tracer.TraceVerboseEntered();

            ((AboutPresenter)RootPanel.DataContext).ProductName = productName;

            Tracer.TraceVerboseLeaving();
        }

        private void closeButton_Click(object sender, RoutedEventArgs e)
        {
            // A Panel parent means the page is hosted inline and only needs removing; any other
            // parent is treated as a Window to close.
            if (this.Parent is Panel)
            {
                ((Panel)this.Parent).Children.Remove(this);
            }
            else
            {
                ((Window)this.Parent).Close();
            }

            // Guards the raise, because OnCloseButtonClick calls the delegate without a null
            // check.
            if (this.CloseButtonClick != null)
            {
                this.OnCloseButtonClick(sender);
            }

           
        }


        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        private void UserControl_Initialized(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion

        #region EventHandlers

        #region Delegates

        /// <summary>
        /// Handlers receive only the sender; no event arguments are passed.
        /// </summary>
        public delegate void CloseButtonClickEventHandler(object sender);

        #endregion


        #endregion
    }
}
