/*
 * Hosts the template administration view model and prints its selected template. The constructor
 * gives the view model a close action that closes the hosting window, unless one is already set.
 * Printing builds an anonymous data object with headers, template details and numbered parameter
 * rows. It reads the flow document layout from an embedded resource, renders it with that data
 * through PrintHelper and sends it to the printer. Any failure while printing is traced, not shown
 * to the user.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
    using SeldeVan.Waf.Printing;
    using SeldeVan.Waf.Utility.Ui;

    #endregion Using Directives

    /// <summary>
    /// Interaction logic for TemplateListView.xaml.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal partial class TemplateListView : UserControl, IView
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateListView"/> class.
        /// </summary>
        /// <param name="viewModel">The data context.</param>
        public TemplateListView(ITemplateAdministrationViewModel viewModel)
        {
            this.DataContext = viewModel;
            this.InitializeComponent();
            // An existing close action is kept, so only a view model without one gets the
            // window-closing default.
            if (viewModel.CloseAction == null)
            {
                // This expects the control's Parent to be a Window when the action runs; the cast
                // is evaluated at call time, not here.
                viewModel.CloseAction = () => ((Window)this.Parent).Close();
            }
        }

        #endregion Construction

        #region IView Members

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get { return UiTexts.hdrTemplates; }
        }

        /// <summary>
        /// Size of window.
        /// </summary>
        public WafPopupWindow.WindowSize WindowSize
        {
            get { return WafPopupWindow.WindowSize.ExtraExtraLargeDynamicX; }
        }

        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <value>The width.</value>
        public double Width
        {
            get { return 1010; }
        }

        /// <summary>
        /// Gets the Height.
        /// </summary>
        /// <value>The Height.</value>
        public double Height
        {
            get { return 691; }
        }
        #endregion IView Members

        /// <summary>
        /// Handles template print clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The arguments.</param>
        private void PrintButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var viewModel = this.DataContext as ITemplateAdministrationViewModel;
                if (viewModel != null)
                {
                    var selectedTemplate = viewModel.SelectedTemplate;
                    // With no template selected the click does nothing.
                    if (selectedTemplate != null)
                    {
                        // The lambda below captures this counter, so rows are numbered 0, 1, 2 as
                        // the sequence is enumerated during rendering.
                        // RowIndexToColorValueConverter then shades even rows grey and leaves odd
                        // rows white.
                        var rowIndex = 0;
                        var parameterItems =
                            ((IEnumerable<ITemplateParameterListItem>)selectedTemplate.Items).Select(p => new { RowIndex = rowIndex++, Parameter = p, Value = p.Value.ToString() });
                        var documentData =
                            new
                            {
                                Header = UiTexts.hdrTemplates,
                                TemplateName = selectedTemplate.Name,
                                CreatorHeader = UiTexts.hdrCreatorUserId,
                                Creator = selectedTemplate.LastSavedBy,
                                LastChangedHeader = UiTexts.hdrLastChangedTimestamp,
                                LastChanged = selectedTemplate.LastSavedAt,
                                Parameters = parameterItems
                            };

                        // The resource stream and the data object are passed together, and the
                        // data's property names are what the flow document template binds to.
                        FlowDocument templateDocument = PrintHelper.RenderFlowDocumentTemplate(this.GetTemplateStream(), documentData);

                        var printHelper = new PrintHelper();
                        printHelper.Print(templateDocument);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing resource or a failed cast, ends here, so the
                // click handler never throws.
                Tracer.TraceException(ex);
            }
        }

        /// <summary>
        /// Gets the template Fixed document content.
        /// </summary>
        /// <returns>A stream of the content of the document.</returns>
        private Stream GetTemplateStream()
        {
            var assembly = Assembly.GetExecutingAssembly();
            // This name must match the embedded resource's namespace-qualified path, so renaming
            // or moving the XAML file changes it. GetManifestResourceStream returns null when no
            // resource has that name.
            var resourceName = "SeldeVan.Waf.ParameterProgramming.Ui.Views.PrintFlowDocuments.TemplateViewFlowDocument.xaml";
            return assembly.GetManifestResourceStream(resourceName);
        }
    }
}
