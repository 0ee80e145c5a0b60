/*
 * Shows one operation of a task, with its steps, in a task detail node. LoadChildren swaps in a
 * new Lazy whose factory runs on the next read of ProductOperationInformation, which the change
 * notification prompts. The factory fetches the operation, sets the replay visibility and the
 * status, then converts each step. Steps that fail to convert are dropped, and the rest are passed
 * in turn through parameter metadata, unit conversion and parameter captions. Two commands open a
 * job card by its Guid or show the replay for the loaded operation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util.ParametersMetadatas;
using SeldeVan.Waf.ProductHistory.Ui.Common.Util.UnitConverters;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
using SeldeVan.Waf.ProductHistory.Ui.Managers;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.Views;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using ChassisId = SeldeVan.Waf.Services.Common.ChassisId;
using OperationTypeEnum = SeldeVan.Waf.ProductHistory.Ui.Domain.OperationTypeEnum;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// This view model provides properties for the Operation view used in TaskDetailViewLeaf.xaml.
    /// </summary>
    internal class ProductOperationsViewViewModel : TaskBaseViewModel
    {
        private readonly IProductServiceProxy productServiceProxy;
        private readonly INodeCaptionLookupFactory nodeCaptionLookupFactory;
        private readonly INodeIdStringParser nodeIdStringParser;
        private readonly ISessionInfoRepository sessionInfoRepository;
        private readonly IUserDataRepository userDataRepository;
        private readonly IVcadsJobcardManager vcadsJobcardManager;
        private readonly IProductHistoryContext productHistoryContext;
        private bool isViewOperationVisible;
        /// <summary>
        /// Yields null until LoadChildren replaces it, so ProductOperationInformation is null
        /// before the first load.
        /// </summary>
        private Lazy<ProductOperationInformation> lazyProductOperationInformation = new Lazy<ProductOperationInformation>(() => null);

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ProductOperationsViewViewModel(ISessionInfoRepository sessionInfoRepository, 
            IUserDataRepository userDataRepository, IVcadsJobcardManager vcadsJobcardManager,
            IProductServiceProxy productServiceProxy, TaskData task, IProductHistoryContext productHistoryContext, 
            INodeCaptionLookupFactory nodeCaptionLookupFactory, INodeIdStringParser nodeIdStringParser) : base(task)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            this.userDataRepository = userDataRepository;
            this.vcadsJobcardManager = vcadsJobcardManager;
            this.productServiceProxy = productServiceProxy;
            this.nodeCaptionLookupFactory = nodeCaptionLookupFactory;
            this.nodeIdStringParser = nodeIdStringParser;
            this.productHistoryContext = productHistoryContext;
        }

        /// <summary>
        /// Gets the observed resource.
        /// </summary>
        public ProductOperationInformation ProductOperationInformation => lazyProductOperationInformation.Value;

        /// <summary>
        /// Gets a command to view the vcads operation details.
        /// </summary>
        public ICommand ViewVcadsOperationDetailsCommand
        {
            get
            {
                // A new command object is created on every read of this property.
                return new DelegateCommand(ViewVcadsOperationDetails);
            }
        }

        /// <summary>
        /// Gets a command to view the operation.
        /// </summary>
        public ICommand ViewOperationCommand
        {
            get
            {
                return new DelegateCommand(ViewOperation);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the View Operation is visible or not.
        /// </summary>
        public bool IsViewOperationVisible
        {
            get { return isViewOperationVisible; }
            set
            {
                isViewOperationVisible = value;
                RaisePropertyChanged(() => IsViewOperationVisible);
            }
        }

        internal override void LoadChildren()
        {
            base.LoadChildren();

            // Replacing the Lazy throws away any cached result, so the next read of
            // ProductOperationInformation fetches again.
            lazyProductOperationInformation = new Lazy<ProductOperationInformation>(GetProductOperationInformation);
            // Tells bindings to read the property again, and that read runs
            // GetProductOperationInformation.
            RaisePropertyChanged(() => ProductOperationInformation);
        }

        /// <summary>
        /// Gets the operation information and divide it into operation and operation step.
        /// </summary>
        /// <returns>The operation and operation step information</returns>
        private ProductOperationInformation GetProductOperationInformation()
        {
            Tracer.TraceVerboseEntered();
            // Stays null when fetching or building throws, so a failed load is seen as null
            // information rather than an exception.
            ProductOperationInformation response = null;
            try
            {
                var operation = this.sessionInfoRepository.GetTaskDetailsOperation(TaskId);
                this.SetProperties(operation);

                response = this.CreateProductOperationInformation(operation);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                // Clears the busy flag set by base.LoadChildren, even on failure; this happens
                // only once the lazy value is actually read.
                this.IsLoading = false;
            }

            Tracer.TraceVerboseLeaving();
            return response;
        }

        private void SetProperties(Operation operation)
        {
            // The replay command is offered only when both ReplayId and ReplayFile are non-empty.
            this.IsViewOperationVisible = !string.IsNullOrEmpty(operation.ReplayId) && !string.IsNullOrEmpty(operation.ReplayFile);

            // A null status is stored as an empty string.
            this.OperationStatus = operation.OperationStatus ?? "";
        }

        /// <summary>
        /// Creates an operation from the information provided.
        /// </summary>
        /// <param name="operation">The operation information</param>
        /// <returns>The operation and operation step information</returns>
        private ProductOperationInformation CreateProductOperationInformation(Operation operation)
        {
            Tracer.TraceVerboseEntered();

            var productIdentification = this.productHistoryContext.ProductIdentification;
            ChassisId chassisId = null;
            // chassisId stays null when the context has no product identification or no chassis
            // id, and step conversion then receives null.
            if (productIdentification != null && productIdentification.ChassisId != null)
            {
                chassisId = productIdentification.ChassisId;
            }
            
            // The language code is looked up once and reused for the title and for every step.
            var userPreferredLanguageCode = this.userDataRepository.GetUserPreferredLanguageCode(userDataRepository.GetCurrentUserId());

            var operationTitle = GetOperationTitleDescription(operation, userPreferredLanguageCode);
            // The status comparison with "Pass" is exact and case-sensitive, so a null or
            // differently cased status counts as not passed. A missing StopTime becomes
            // DateTime.MinValue, and IsStopTimeVisible hides it.
            var productOperationInformation = new ProductOperationInformation
            {
                IsPassed = operation.OperationStatus == "Pass",
                IsNotPassed = operation.OperationStatus != "Pass",
                OperationStatus = operation.OperationStatus ?? "",
                OperationStatusVisible = !string.IsNullOrEmpty(operation.OperationStatus),
                OperationNumber = operation.OperationNumber,
                StartTime = operation.StartTime,
                StopTime = operation.StopTime ?? DateTime.MinValue,
                IsStopTimeVisible = operation.StopTime.HasValue, 
                VcadsJobCardId = operation.VcadsJobCardId,
                IsPartNumbersVisible = !string.IsNullOrEmpty(operation.PartNo),
                PartNumber = operation.PartNo,
                CommercialPartNumber = operation.CommercialPartNo,
                OperationTitleDescription = operationTitle,
                OperationType = operation.OperationType,
                OperationTypeDescription = string.Empty, // the UI only displays this field when OperationType is "other" => keep it empty
                OperationSteps = 
                    new ObservableCollection<OperationStepInformation>(
                        operation.OperationSteps.Select(step => 
                                this.GetStepInformation(step, userPreferredLanguageCode, chassisId))
                            .Where(step => step != null)),
                ReplayId = operation.ReplayId,
                ReplayFile = operation.ReplayFile
            };

            // Neither this call nor ConvertUnits returns a value; both are handed the assembled
            // step collection, after conversion has already dropped the failed steps.
            IProductOperationMetadata productOperationMetadata = new ProductOperationMetadata(this.productServiceProxy);
            productOperationMetadata.GetParametersMetadata(productOperationInformation.OperationSteps);

            IProductOperationUnitConverter productOperationUnitConverter = new ProductOperationUnitConverter(this.productServiceProxy,this.userDataRepository);
            productOperationUnitConverter.ConvertUnits(productOperationInformation.OperationSteps);

            // Captions are filled last, after metadata and unit conversion, on the same step
            // collection.
            this.FillParameterCaptions(productOperationInformation);

            Tracer.TraceVerboseLeaving();
            return productOperationInformation;
        }

        private string GetOperationTitleDescription(Operation operation, string userPreferredLanguageCode)
        {
            /* Picking proper name for the operation's "title". */
            var description = operation.Description;
            string descriptionString = string.Empty;
            if (description != null)
            {
                // The user-language text is used only when the description's language code equals
                // the preferred code exactly. For example, with a preferred code of "de", a "de"
                // description shows TextUserLanguage, while an "fr" description falls back to
                // TextEnglish.
                descriptionString = description.UserLanguageCode == userPreferredLanguageCode ? description.TextUserLanguage : description.TextEnglish;
            }
            // An operation without a description gets an empty title.
            return descriptionString;
        }

        private void ViewVcadsOperationDetails(object vcadsJobcardId)
        {
            Tracer.TraceVerboseEntered();

            // The command parameter must format as a Guid string; otherwise the Guid constructor
            // throws a FormatException.
            var vcadsId = new Guid(vcadsJobcardId.ToString());
            this.vcadsJobcardManager.OpenJobcard(vcadsId);

            Tracer.TraceVerboseLeaving();
        }

        private void ViewOperation(object obj)
        {
            Tracer.TraceVerboseEntered();
            // Reading Value here runs the load if it has not happened yet; when the load failed,
            // the value is null and nothing is shown.
            if (this.lazyProductOperationInformation.Value != null)
            {
                MainView.Instance.ShowGradeX(this.lazyProductOperationInformation.Value.ReplayId, this.lazyProductOperationInformation.Value.ReplayFile);
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets specific information about the operation steps.
        /// </summary>
        /// <param name="step">The operation step</param>
        /// <param name="userPreferredLanguageCode">The user preferred language</param>
        /// <param name="chassisId">The user chassis id</param>
        /// <returns>The operation step information</returns>
        internal OperationStepInformation GetStepInformation(OperationStep step, string userPreferredLanguageCode, ChassisId chassisId)
        {
            try
            {
                // An exception becomes null, and the caller's Where filter then removes that step
                // from the list.
                return OperationStepConversions.ConvertOperationStep(step, userPreferredLanguageCode, chassisId, this.productServiceProxy, this.nodeCaptionLookupFactory, this.nodeIdStringParser);
            }
            catch (Exception exception)
            {
                /* When an exception occurred, we hide this step. That's why null is return. */
                Tracer.TraceError($"An error happened while getting step information on {step.Name}");
                Tracer.TraceException(exception);
                return null;
            }
        }

        /// <summary>
        /// Calls the ProductPublicService to get the readable captions for parameter's name.
        /// </summary>
        /// <param name="operationInformation">The operation information</param>
        private void FillParameterCaptions(ProductOperationInformation operationInformation)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Only parameter programming steps with a non-empty Name are sent for captions.
                IList<string> parameterCodes = operationInformation.OperationSteps
                    .Where(step => step.OperationType == OperationTypeEnum.ParameterProgramming && !string.IsNullOrEmpty(step.Name))
                    .Select(step => step.Name)
                    .ToList();
            
                // With no codes, no request is sent and the steps keep their current names.
                if (parameterCodes.Count <= 0)
                {
                    return; // can't expect to receive a response anyway
                }

                IList<GetParameterCaptionsTask> tasks = new List<GetParameterCaptionsTask>();
                // All codes go in a single task, so only the first response is read.
                tasks.Add(new GetParameterCaptionsTask() { CodeList = parameterCodes });

                IList<GetParameterCaptionsResponse> responses = this.productServiceProxy.ExecuteSystemRequest<GetParameterCaptionsTask, GetParameterCaptionsResponse>(tasks);
                var response = responses[0];
                
                /* Nothing else to do if there was an error while deserializing parameters. */
                if (response.Error != null)
                {
                    // A service error is rethrown so that the catch below traces it; no captions
                    // are applied in that case.
                    throw new ApplicationException(response.Error.Description);
                }

                this.UpdateParameterCaptions(operationInformation, response.ParameterCaptions);
            }
            catch (Exception ex)
            {
                /* A caption failure leaves the steps without parameter names; the operation is still shown. */
                Tracer.TraceException(ex);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Updates the operation steps so they contain descriptive captions instead of numeric ids.
        /// </summary>
        /// <param name="operationInformation">The struct of information to be modified</param>
        /// <param name="parameterCaptions">The parameter captions for the steps</param>
        internal void UpdateParameterCaptions(ProductOperationInformation operationInformation, IList<ParameterCaption> parameterCaptions)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Each caption is applied to every step whose Name matches its Code, so steps that
                // share a code all get it. Steps with no matching caption are left unchanged.
                foreach (ParameterCaption caption in parameterCaptions)
                {
                    foreach (OperationStepInformation step in operationInformation.OperationSteps
                        .Where(step => step.OperationType == OperationTypeEnum.ParameterProgramming && step.Name == caption.Code))
                    {
                        // The step is cast by its runtime class, because the ParameterName setter
                        // exists only on the two parameter step types.
                        if (step is ParameterProgrammingOperationStepInformation)
                        {
                            (step as ParameterProgrammingOperationStepInformation).ParameterName = caption.Caption;
                        }
                        else if (step is ParameterReadoutOperationStepInformation)
                        {
                            (step as ParameterReadoutOperationStepInformation).ParameterName = caption.Caption;
                        }
                        else
                        {
                            // Any other step class stops the loop here. Captions already written
                            // stay, the remaining ones are skipped, and the exception reaches the
                            // trace in FillParameterCaptions.
                            throw new IndexOutOfRangeException(nameof(step));
                        }
                    }
                }
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
