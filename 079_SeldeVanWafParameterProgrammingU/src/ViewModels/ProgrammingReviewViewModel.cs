namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.ErrorHandling;
    using Baf.Utility.Interfaces.UiAction;
    using Baf.Utility.Tracing;
    using Common.Resources;
    using Domains.Authorization;
    using Domains.Connectivity;
    using Domains.Parameter;
    using Domains.Parameter.Exceptions;
    using Domains.ProductHistory;
    using Factories;
    using Views.Manager;

    /// <summary>
    /// The changed parameters before they are written: their old and new values and which are chargeable. Program
    /// writes them to the product, records the changes in the product history (with the operation id) and reads
    /// the written parameters back.
    /// </summary>
    internal class ProgrammingReviewViewModel : NotifyPropertyChanged, IProgrammingReviewViewModel
    {
        private readonly string operationId;
        private readonly IParameterService parameterService;
        private readonly IProductHistoryService productHistoryService;
        private readonly IUserAuthorization userAuthorization;
        private readonly IUiActionControl uiActionControl;
        private readonly IConnectivityService connectivityService;
        private readonly IViewManager viewManager;
        private readonly IViewModelFactory viewModelFactory;
        private readonly IErrorHandlerExtended errorHandler;
        private readonly IParameterReader parameterReader;
        private bool isChargeabilityAccepted;
        private bool isWritingError;

        public ProgrammingReviewViewModel(IEnumerable<IProgrammingReviewListItem> parametersToProgram, string operationId, IParameterService parameterService,
            IProductHistoryService productHistoryService, IUserAuthorization userAuthorization, IUiActionControl uiActionControl, IConnectivityService connectivityService,
            IViewManager viewManager, IViewModelFactory viewModelFactory, IErrorHandlerExtended errorHandler, IParameterReader parameterReader)
        {
            this.Parameters = parametersToProgram.ToList();
            this.operationId = operationId;
            this.parameterService = parameterService;
            this.productHistoryService = productHistoryService;
            this.userAuthorization = userAuthorization;
            this.uiActionControl = uiActionControl;
            this.connectivityService = connectivityService;
            this.viewManager = viewManager;
            this.viewModelFactory = viewModelFactory;
            this.errorHandler = errorHandler;
            this.parameterReader = parameterReader;
            this.ProgramCommand = new DelegateCommand(this.Program, () => !this.IsChargeable || this.IsChargeabilityAccepted);
            this.BackCommand = new DelegateCommand(() => this.viewManager.NavigateBack());
        }

        public event EventHandler ProgrammingFinished;

        public ICommand ProgramCommand { get; private set; }
        public ICommand BackCommand { get; private set; }
        public IEnumerable<IProgrammingReviewListItem> Parameters { get; private set; }

        public bool IsChargeable
        {
            get { return this.Parameters.Any(p => p.IsChargeable); }
        }

        public bool IsChargeabilityAccepted
        {
            get { return this.isChargeabilityAccepted; }
            set
            {
                this.isChargeabilityAccepted = value;
                this.RaisePropertyChanged(() => this.IsChargeabilityAccepted);
            }
        }

        public string ChargeabilityConditions
        {
            get
            {
                if (!this.IsChargeable)
                {
                    return string.Empty;
                }

                return this.connectivityService.IsOnlineAndConnected() ? UiTexts.msgCommercialConditions : UiTexts.msgCommercialConditionsOffline;
            }
        }

        public bool IsWritingError
        {
            get { return this.isWritingError; }
            private set
            {
                this.isWritingError = value;
                this.RaisePropertyChanged(() => this.IsWritingError);
            }
        }

        public void Program()
        {
            Tracer.TraceVerboseEntered();
            var parameters = this.Parameters.Select(p => p.Source).ToList();
            var wasInconsistent = this.Parameters.ToDictionary(p => p.Source, p => !p.IsConsistent);

            try
            {
                this.parameterService.WriteParameters(this.parameterService.GetSelectedProduct(), parameters);
            }
            catch (FailedToWriteParametersException ex)
            {
                this.IsWritingError = true;
                this.errorHandler.HandleException(ex, UiTexts.msgFailedToUpdateParameters_Hdr, UiTexts.msgFailedToUpdateParameters);
            }

            this.productHistoryService.WriteParametersChanges(
                this.Parameters.Select(p => (IParameterHistory)new ParameterHistory(p.Source, p.IsChargeable, p.CommercialPartNumber, wasInconsistent[p.Source], p.Source.IsWritingSuccessful)).ToList(),
                this.operationId);

            var written = parameters.Where(p => p.IsWritingSuccessful).ToList();
            this.parameterService.ResetUpdatedParameters(written);
            if (written.Any())
            {
                this.parameterReader.Read(written.Select(p => p.Code).ToList());
            }

            this.uiActionControl?.CurrentContextIsUpdated();
            this.ProgrammingFinished?.Invoke(this, EventArgs.Empty);
            Tracer.TraceVerboseLeaving();
        }
    }
}
