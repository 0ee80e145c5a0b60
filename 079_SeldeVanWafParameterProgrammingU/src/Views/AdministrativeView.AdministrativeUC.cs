/*
 * A WPF view for parameter administration that also supplies its own print document. The
 * constructor stores the view model as the data context. When printing, GetPrintableContent reads
 * the operation number and view mode from the parent's main view model and takes the filtered
 * parameters and active filter from the filtering control's view model. It picks an embedded
 * flow-document template by view mode and renders it with an anonymous data object. Any failure is
 * traced and yields no document.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using SeldeVan.Baf.Ui.Common.Converters;
using SeldeVan.Baf.Utility.Interfaces.Printing;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.Converters;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    /// <summary>
    /// Administrative view.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal partial class AdministrativeView : UserControl, IView, IPrintable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrativeView"/> class.
        /// </summary>
        public AdministrativeView(IParameterAdministrationViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException(nameof(viewModel));

            // The data context is set before InitializeComponent so that bindings created there
            // find the view model at once.
            this.DataContext = viewModel;

            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrativeView"/> class without a view model.
        /// </summary>
        public AdministrativeView()
        {
            // No data context is set here, so the control takes the one inherited from its parent
            // element.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the window title.
        /// </summary>
        public string Title
        {
            // The view supplies no title of its own.
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the WAF popup window size.
        /// </summary>
        public WafPopupWindow.WindowSize WindowSize
        {
            get
            {
                return WafPopupWindow.WindowSize.Large;
            }
        }

        /// <summary>
        /// Gets the print paper orientation.
        /// </summary>
        public PageOrientation PageOrientation
        {
            get
            {
                return PageOrientation.Portrait;
            }
        }

        /// <summary>
        /// Gets the printable content.
        /// </summary>
        /// <returns>The printable document.</returns>
        public IDocumentPaginatorSource GetPrintableContent()
        {
            try
            {
                string title = UiTexts.hdrProgramTitle;
                bool isViewMode = false;

                // Without a parent element or a main view model, the defaults remain: the bare
                // program title and standard mode.
                var parent = this.Parent as FrameworkElement;
                if (parent != null && parent.DataContext is IMainViewModel)
                {
                    var mainViewModel = (IMainViewModel)parent.DataContext;
                    // For example, an operation number of 42 gives "42" followed by a space and
                    // the program title text.
                    title = string.Format("{0} {1}", mainViewModel.OperationNumber, UiTexts.hdrProgramTitle);
                    isViewMode = mainViewModel.IsViewMode;
                }

                var stream = this.GetTemplateStream(isViewMode);
                // A data context of another type throws an InvalidCastException here, which the
                // catch below traces.
                var filterViewModel = (IParameterFilteringViewModel)this.ParameterFiltering.DataContext;

                int rowIndex = 0;

                // Row indexes count up from 0 in filtered order as the sequence is enumerated.
                // Items that are not IParameterValueItem are skipped and do not use up an index.
                var parameters = filterViewModel
                    .FilteredParameters
                    .OfType<IParameterValueItem>()
                    .Select(p => new { RowIndex = rowIndex++, Parameter = p, Value = p.Value.ToString(), StatusIcon = GetPrioritizedParameterStateDescription(p.ParameterState) });

                // No selected function group or node prints as the "all" text.
                string functionGroup = filterViewModel.SelectedFunctionGroup != null
                                                ? filterViewModel.SelectedFunctionGroup.Caption
                                                : UiTexts.strAll;

                string node = filterViewModel.SelectedNode != null
                                    ? filterViewModel.SelectedNode.FullName
                                    : UiTexts.strAll;

                // SelectedFilter picks both the label and the value. Any option other than
                // FunctionGroup uses the node label and node name.
                var parameterData = new
                {
                    Title = title,
                    FilterType = filterViewModel.SelectedFilter == FilterOption.FunctionGroup ? UiTexts.lblFunctionGroup : UiTexts.lblNode,
                    FilterValue = filterViewModel.SelectedFilter == FilterOption.FunctionGroup ? functionGroup : node,
                    ParameterType = UiTexts.hdrParameterType,
                    ParameterFilter = filterViewModel.SelectedParameterType.HasValue ?
                        GetDescription(filterViewModel.SelectedParameterType.Value) :
                        UiTexts.strAll,
                    Parameters = parameters
                };

                var document = PrintHelper.RenderFlowDocumentTemplate(stream, parameterData);
                return document;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            // Reached only after an exception, so callers get null instead of a document.
            return null;
        }

        private string GetDescription(Enum value)
        {
            var converter = new EnumToDescriptionConverter();
            // The converter gets only the value. Its result is turned into the printed text by
            // ToString.
            return converter.Convert(value, null, null, null).ToString();
        }

        private string GetPrioritizedParameterStateDescription(ParameterState value)
        {
            // state icon exists only if not none.
            if (value == ParameterState.None)
                return string.Empty;

            var converter = new PrioritizedParameterStateConverter();
            // The converter reduces the state to its prioritized single state, and the result is
            // cast back before its description is looked up.
            return GetDescription((ParameterState)converter.Convert(value, null, null, null));
        }

        private Stream GetTemplateStream(bool isViewMode)
        {
            var templateName = isViewMode
                ? "SeldeVan.Waf.ParameterProgramming.Ui.Views.PrintFlowDocuments.ViewModePrintFlowDocument.xaml"
                : "SeldeVan.Waf.ParameterProgramming.Ui.Views.PrintFlowDocuments.StandardViewPrintFlowDocument.xaml";

            // GetManifestResourceStream returns null when no resource has this exact name,
            // including its namespace prefix.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(templateName);
        }
    }
}
