/*
 * Backs the main product-history screen: it reads the selected product and its current session
 * from repositories and publishes them to the shared product-history context. It also exposes
 * import and export commands gated on those two values, shows inline success messages, and drives
 * a wait cursor from the task list's loading state. The constructor fixes the call order: commands
 * are created, then Load runs Refresh and only afterwards resolves the task data view model. The
 * print path uses the task list to render an embedded flow-document template and builds header and
 * footer controls. CloseContent disposes the session repository and the container, so nothing
 * resolved from it should be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Exporting;
using SeldeVan.Waf.ProductHistory.Ui.Importing;
using SeldeVan.Waf.ProductHistory.Ui.Properties;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.Views.PrintFlowDocuments.Templates;
using SeldeVan.Waf.ProductHistory.Ui.Views.Util;
using SeldeVan.Waf.Ui.Common;
using System.Reflection;
using System.IO;
using System.Xml;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class MainViewViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Rule handed to the business task logger to mark entry and exit of GetFlowDocument.
        /// </summary>
        private const LoggingRule LogBusinessTaskGetFlwoDoc = LoggingRule._0075;

        private readonly IErrorHandler errorHandler;
        private readonly IProductHistoryContext productHistoryContext;
        private readonly IBusinessTaskLogger businessTaskLogger;
        private readonly IFileImportersFacade fileImportersFacade;
        private readonly IImportExportDialogServices importExportDialogServices;
        private readonly IProductHistoryExporter productHistoryExporter;
        private readonly IProductSessionRepository productSessionRepository;
        private readonly ISelectedProductRepository selectedProductRepository;
        private string inlineMessageHeaderText;
        private string inlineMessageText;
        private InlineMessageType inlineMessageType;
        private ProductIdentification productIdentification;
        private Services.ProductSession productSession;
        private TaskDataViewViewModel taskDataViewViewModel;
        private Visibility inlineMessageVisibility = Visibility.Collapsed;
        /// <summary>
        /// Supplies the timestamp for the suggested export file name; the constructor falls back to
        /// DateTime.Now when no function is passed.
        /// </summary>
        private readonly Func<DateTime> dateTimeNow;

        /// <summary>
        /// Resolves every dependency from the container and passes a null clock, so the real
        /// current time is used.
        /// </summary>
        public MainViewViewModel()
            : this(
                DependencyInjection.Resolve<IProductSessionRepository>(),
                DependencyInjection.Resolve<ISelectedProductRepository>(),
                DependencyInjection.Resolve<IProductHistoryExporter>(),
                DependencyInjection.Resolve<IFileImportersFacade>(),
                DependencyInjection.Resolve<IImportExportDialogServices>(),
                DependencyInjection.Resolve<IErrorHandler>(),
                DependencyInjection.Resolve<IProductHistoryContext>(),
                DependencyInjection.Resolve<IBusinessTaskLogger>(),
                null)
        {
        }

        public MainViewViewModel(
            IProductSessionRepository productSessionRepository,
            ISelectedProductRepository selectedProductRepository,
            IProductHistoryExporter productHistoryExporter,
            IFileImportersFacade fileImportersFacade,
            IImportExportDialogServices importExportDialogServices,
            IErrorHandler errorHandler,
            IProductHistoryContext productHistoryContext,
            IBusinessTaskLogger businessTaskLogger,
            Func<DateTime> dateTimeNow = null)
        {
            this.productSessionRepository = productSessionRepository;
            this.selectedProductRepository = selectedProductRepository;
            this.productHistoryExporter = productHistoryExporter;
            this.importExportDialogServices = importExportDialogServices;
            this.errorHandler = errorHandler;
            this.productHistoryContext = productHistoryContext;
            this.businessTaskLogger = businessTaskLogger;
            this.fileImportersFacade = fileImportersFacade;
            this.dateTimeNow = dateTimeNow ?? (() => DateTime.Now);
            // The command predicates read productIdentification and productSession lazily, so they
            // reflect whatever Load stores when the commands are next re-queried.
            SetUpCommands();
            Load();
        }

        public ICommand ImportCommand { get; private set; }

        public ICommand ExportCommand { get; private set; }

        public string ProductIdText
        {
            get
            {
                // Null means no product is selected or the product has no chassis, and the bound
                // text stays empty.
                if (this.productIdentification == null || this.productIdentification.ChassisId == null)
                {
                    return null;
                }

                // A ChassisId is rebuilt only to reach its unpadded series and number, which are
                // joined by a single space.
                var chassisId = new ChassisId(this.productIdentification.ChassisId.ChassisSeries, this.productIdentification.ChassisId.ChassisNumber);
                return chassisId.ChassisSeriesUnpadded + " " + chassisId.ChassisNumberUnpadded;
            }
        }
        
        public Visibility InlineMessageVisibility
        {
            get { return this.inlineMessageVisibility; }
            set
            {
                this.inlineMessageVisibility = value;
                RaisePropertyChanged(() => InlineMessageVisibility);
            }
        }

        public string InlineMessageHeaderText
        {
            get { return this.inlineMessageHeaderText; }
            set
            {
                this.inlineMessageHeaderText = value;
                RaisePropertyChanged(() => InlineMessageHeaderText);
            }
        }

        public string InlineMessageText
        {
            get { return this.inlineMessageText; }
            set
            {
                this.inlineMessageText = value;
                RaisePropertyChanged(() => InlineMessageText);
            }
        }

        public InlineMessageType InlineMessageType
        {
            get { return this.inlineMessageType; }
            set
            {
                this.inlineMessageType = value;
                RaisePropertyChanged(() => InlineMessageType);
            }
        }

        public TaskDataViewViewModel TaskDataViewViewModel
        {
            get { return this.taskDataViewViewModel; }
            set
            {
                this.taskDataViewViewModel = value;
                RaisePropertyChanged(() => TaskDataViewViewModel);
                // After the change notification, the handler is attached to the newly assigned
                // instance, so IsTaskLoading is recomputed whenever any of its tasks starts or
                // stops loading. Each assignment adds one subscription.
                TaskDataViewViewModel.IsLoadingTaskChanged += TaskDataViewViewModelOnIsLoadingTaskChanged;
            }
        }

        private void TaskDataViewViewModelOnIsLoadingTaskChanged()
        {
            // True as soon as at least one task reports IsLoading. Cast throws if an item in Tasks
            // is not a TaskBaseViewModel.
            IsTaskLoading = TaskDataViewViewModel.Tasks.Cast<TaskBaseViewModel>().Any(t => t.IsLoading);
        }

        private bool isTaskLoading;

        public bool IsTaskLoading
        {
            get { return this.isTaskLoading; }
            set
            {
                this.isTaskLoading = value;
                RaisePropertyChanged(() => IsTaskLoading);
                // Sets the application-wide wait cursor while loading; null restores the normal
                // cursor.
                Mouse.OverrideCursor = IsTaskLoading ? Cursors.Wait : null;
            }
        }

        private bool HasSelectedProduct
        {
            get { return this.productIdentification != null; }
        }

        private bool HasCurrentSession
        {
            get { return this.productSession != null; }
        }

        private void SetUpCommands()
        {
            // Import needs only a selected product, while export also needs a current session,
            // because the exporter receives both.
            ImportCommand = new DelegateCommand(Import, () => HasSelectedProduct);
            ExportCommand = new DelegateCommand(Export, () => HasSelectedProduct && HasCurrentSession);
        }

        private void Import()
        {
            try
            {
                // Any earlier inline message is cleared first, so a stale success message is not
                // left visible when this attempt fails or is cancelled.
                HideInlineMessage();
                string[] selectedFileNames = importExportDialogServices.ShowPrepareForImportDialog();
                // An empty array from the prepare dialog means nothing was chosen, and the method
                // ends without importing.
                if (selectedFileNames.Any())
                {
                    IList<ImportResult> results = null;
                    // The importer runs inside the importing dialog's callback, and the closure
                    // assigns its results to the local variable read below.
                    importExportDialogServices.ShowImportingDialog(
                        () => results = fileImportersFacade.Import(selectedFileNames));
                    // Success needs every result to be error-free and to belong to the selected
                    // product. A file that imports cleanly but carries another product still
                    // counts as a failure and opens the details dialog.
                    bool importWasSuccessful =
                        results.Any(result => result.HasError || !productIdentification.Equals(result.Product)) == false;

                    if (!importWasSuccessful)
                    {
                        importExportDialogServices.ShowImportResultDetailsDialog(results);
                    }
                    else
                    {
                        ShowInlineMessage(InlineMessageType.Success, UiTexts.hdrImportSucceeded, UiTexts.strImportSucceeded);
                    }

                    // The task list is refreshed after both outcomes, so it shows whatever the
                    // import did store.
                    if (TaskDataViewViewModel != null)
                    {
                        TaskDataViewViewModel.Refresh();
                    }
                }
            }
            catch (Exception e)
            {
                HandleException(e, UiTexts.hdrImportFailed, UiTexts.strImportFailed);
            }
        }

        private void Export()
        {
            try
            {
                HideInlineMessage();
                string suggestedFileName = GetSuggestedExportFileName();
                string selectedFileName = importExportDialogServices.ShowPrepareForExportDialog(suggestedFileName);
                // A null or empty file name from the prepare dialog means the export was
                // abandoned.
                if (!string.IsNullOrEmpty(selectedFileName))
                {
                    // The exporter runs inside the exporting dialog's callback. The success
                    // message is shown only if that call returns without throwing.
                    importExportDialogServices.ShowExportingDialog(
                        () => productHistoryExporter.ExportHistoryFor(
                            productIdentification,
                            productSession,
                            selectedFileName));
                    ShowInlineMessage(InlineMessageType.Success, UiTexts.hdrExportSucceeded, UiTexts.strExportSucceeded);
                }
            }
            catch (Exception e)
            {
                HandleException(e, UiTexts.hdrExportFailed, UiTexts.strExportFailed);
            }
        }

        private void HideInlineMessage()
        {
            InlineMessageVisibility = Visibility.Collapsed;
        }

        private string GetSuggestedExportFileName()
        {
            // Spaces are stripped from the product text. The timestamp is formatted with the
            // invariant culture and hyphens instead of colons, giving a name shaped like
            // Ph_<product>_<yyyy-MM-dd_HH-mm-ss>.zip.
            string productAsString = productIdentification.ToString().Replace(" ", string.Empty);
            string suggestedFileName = string.Format(CultureInfo.InvariantCulture,
                "Ph_{0}_{1:yyyy-MM-dd_HH-mm-ss}.zip",
                productAsString,
                dateTimeNow());

            // Folds over every character the file system forbids in names and replaces each one
            // with an underscore. For example, a slash in the product text would become "_".
            return Path.GetInvalidFileNameChars()
                .Aggregate(suggestedFileName,
                    (current, invalidChar) => current.Replace(invalidChar, '_'));
        }

        private void ShowInlineMessage(InlineMessageType inlineMsgType, string headerText, string text)
        {
            // Each property setter raises its own change notification, so the view is updated for
            // visibility, type, header and text separately.
            InlineMessageVisibility = Visibility.Visible;
            InlineMessageType = inlineMsgType;
            InlineMessageHeaderText = headerText;
            InlineMessageText = text;
        }

        private void HandleException(Exception exception, string header, string message)
        {
            // Passes the failure on with the operation-specific header and message, always as an
            // error.
            errorHandler.HandleException(exception, header, message, UserMessageType.Error);
        }

        private void Load()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                Refresh();
                // Resolving this after Refresh means the ProductIdentification instance registered
                // there is already in the container and the shared context is filled. Assigning it
                // also hooks the loading-state handler.
                TaskDataViewViewModel = Common.Infrastructure.DependencyInjection.Resolve<TaskDataViewViewModel>();
            }
            catch (Exception e)
            {
                // Failures from Refresh are caught inside Refresh, so this handler sees mainly
                // errors from resolving the task data view model.
                errorHandler.HandleException(e);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void Refresh()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // The selection is stored in three places: this field, the container as an
                // instance registration for later resolutions, and the shared context read by
                // other view models.
                productIdentification = selectedProductRepository.GetSelectedProductIdentification();
                DependencyInjection.RegisterInstance<ProductIdentification>(productIdentification);
                productHistoryContext.ProductIdentification = productIdentification;

                // The session is read after the product and copied into the context the same way.
                productSession = productSessionRepository.GetCurrentSession();
                productHistoryContext.ProductSession = productSession;

                // Only ProductIdText is announced. The commands' can-execute state is not
                // re-raised here.
                RaisePropertyChanged(() => ProductIdText);
            }
            catch (Exception e)
            {
                // If a repository call throws, fields assigned before the failure keep their new
                // values and later ones keep their old values.
                errorHandler.HandleException(e);
            }
            Tracer.TraceVerboseLeaving();
        }

        public bool CloseContent()
        {
            Tracer.TraceVerboseEntered();
            // The session repository is disposed before the container is disposed. The method
            // always reports that closing may proceed.
            productSessionRepository.Dispose();
            DependencyInjection.DisposeUnityContainer();
            Tracer.TraceVerboseLeaving();

            return true;
        }

        public IDocumentPaginatorSource GetFlowDocument()
        {
            businessTaskLogger.LogEntryMessageFor(LogBusinessTaskGetFlwoDoc);

            try
            {
                // The print template is an embedded resource of this assembly, looked up by its
                // full manifest name.
                var assembly = Assembly.GetExecutingAssembly();
                var stream = assembly.GetManifestResourceStream(
                    "SeldeVan.Waf.ProductHistory.Ui.Views.PrintFlowDocuments.PhPrintFlowDocument.xaml");

                // This must run before rendering so each operation step already carries the
                // ShouldPrintHeader flag the template reads.
                SetTableHeaderVisibilityForOperationSteps(TaskDataViewViewModel.TasksForPrint);

                // Renders with the printable tasks and the current-work selection flag from the
                // task data view model.
                var flowDoc = PrintHelper.RenderFlowDocumentTemplate(stream, TaskDataViewViewModel.TasksForPrint,
                    TaskDataViewViewModel.IsCurrentWorkSelected);

                businessTaskLogger.LogExitMessageFor(LogBusinessTaskGetFlwoDoc, "OK");
                return flowDoc;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                businessTaskLogger.LogExitMessageFor(LogBusinessTaskGetFlwoDoc, "OK");
                // The exception is traced and logged to the business task log, then rethrown
                // unchanged to the caller.
                throw;
            }
        }

        /// <summary>
        /// Marks which operation steps start a new table. A step prints a header when it is first
        /// or when its runtime type differs from the step before it. For example, steps of types A,
        /// A, B, A give true, false, true, true.
        /// </summary>
        private static void SetTableHeaderVisibilityForOperationSteps(IEnumerable<TaskBaseViewModel> tasksForPrint)
        {
            foreach (var taskBaseViewModel in tasksForPrint)
            {
                var operationViewModel = taskBaseViewModel as ProductOperationsViewViewModel;
                // Tasks that are not operation views, or that have no operation information, are
                // skipped.
                if (operationViewModel != null && operationViewModel.ProductOperationInformation != null)
                {
                    OperationStepInformation previous = null;

                    foreach (var operationStep in operationViewModel.ProductOperationInformation.OperationSteps)
                    {
                        operationStep.ShouldPrintHeader = previous == null || operationStep.GetType() != previous.GetType();
                        previous = operationStep;
                    }
                }
            }
        }

        public UserControl GetProductHistoryHeader()
        {
            // The header control is built around a ProductDetailsViewViewModel resolved from the
            // container.
            var productHistoryHeader = new PHDefaultHeaderTemplate(
                SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure.DependencyInjection.Resolve<ProductDetailsViewViewModel>());

            return productHistoryHeader;
        }

        public UserControl GetProductHistoryFooter()
        {
            // Reads DefaultFooter.xaml from the templates folder on each call. A missing file
            // makes File.ReadAllText throw to the caller.
            string str = File.ReadAllText(Path.Combine(GetHeaderAndFooterTemplatesFolder(), "DefaultFooter.xaml"));
            var reader = new XmlTextReader(new StringReader(str));
            // DTDs are prohibited before the XAML is parsed. The as-cast yields null if the root
            // element is not a UserControl.
            reader.DtdProcessing = DtdProcessing.Prohibit;
            return XamlReader.Load(reader) as UserControl;
        }

        private string GetHeaderAndFooterTemplatesFolder()
        {
            // The folder is resolved against the directory of the entry assembly. If the setting
            // holds an absolute path, Path.Combine returns it unchanged.
            var folder = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            var headerAndFooterTemplatesLocation = Settings.Default.HeaderAndFooterTemplatesFolder;
            return Path.Combine(folder, headerAndFooterTemplatesLocation);
        }
    }
}
