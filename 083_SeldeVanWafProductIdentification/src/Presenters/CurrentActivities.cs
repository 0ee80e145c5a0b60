using System;
using SeldeVan.Baf.Common.States;
using SeldeVan.Waf.Common.States.Interface.ProductIdentificationStates;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>
    /// What the product identification is busy with now: reading the product data (architecture, control units,
    /// parameters, with progress), reading central data and campaigns, connecting to a product. Fed by the main
    /// view presenter from the reading states of the progress manager; read by the connection status.
    /// </summary>
    public class CurrentActivities
    {
        private ReadingStatus architectureReading;
        private ReadingStatus controlUnitsReading;
        private ReadingStatus parametersReading;

        /// <summary>Raised when reading product data starts or ends.</summary>
        public event EventHandler ReadingProductDataChanged;

        /// <summary>Raised when the reading progress or any reading status changes.</summary>
        public event EventHandler ProgressChanged;

        public bool ReadingProductData { get; private set; }

        public bool ReadingProductDataCompleted { get; private set; }

        public bool DownloadingCentralData { get; set; }

        public bool IsReadingCentralDataCompleted { get; private set; }

        public bool IsReadingCentralDataFailed { get; private set; }

        public bool DownloadingCampaigns { get; set; }

        public bool? IsProductConnecting { get; set; }

        /// <summary>Progress of the product reading (percent).</summary>
        public int ProductReadingStatus { get; private set; }

        /// <summary>The reading step in progress.</summary>
        public string ProgressStep { get; private set; }

        /// <summary>Takes a reading (status or progress) state published by the product identification.</summary>
        public void Update(IState state)
        {
            bool wasReading = this.ReadingProductData;

            if (state is IArchitectureReadingState)
            {
                architectureReading = ((IArchitectureReadingState)state).Status;
                if (architectureReading == ReadingStatus.Started) this.ProgressStep = UiTexts.strReadingArchitecture;
            }
            else if (state is IControlUnitsReadingState)
            {
                controlUnitsReading = ((IControlUnitsReadingState)state).Status;
                if (controlUnitsReading == ReadingStatus.Started) this.ProgressStep = UiTexts.strReadingControlUnits;
            }
            else if (state is IParametersReadingState)
            {
                parametersReading = ((IParametersReadingState)state).Status;
                if (parametersReading == ReadingStatus.Started) this.ProgressStep = UiTexts.strReadingParameters;
            }
            else if (state is ICentralDataReadingState)
            {
                ReadingStatus status = ((ICentralDataReadingState)state).Status;
                this.DownloadingCentralData = status == ReadingStatus.Started;
                this.IsReadingCentralDataCompleted = status == ReadingStatus.Finished;
                this.IsReadingCentralDataFailed = status == ReadingStatus.Failed;
            }
            else if (state is IArchitectureReadingProgressState)
            {
                this.ProductReadingStatus = ((IArchitectureReadingProgressState)state).Progress;
            }
            else if (state is IControlUnitsReadingProgressState)
            {
                this.ProductReadingStatus = ((IControlUnitsReadingProgressState)state).Progress;
            }
            else if (state is IParametersReadingProgressState)
            {
                this.ProductReadingStatus = ((IParametersReadingProgressState)state).Progress;
            }
            else
            {
                return;
            }

            this.ReadingProductData = architectureReading == ReadingStatus.Started
                || controlUnitsReading == ReadingStatus.Started
                || parametersReading == ReadingStatus.Started;
            if (this.ReadingProductData)
            {
                this.ReadingProductDataCompleted = false;
            }
            else if (wasReading)
            {
                this.ReadingProductDataCompleted = architectureReading != ReadingStatus.Failed
                    && controlUnitsReading != ReadingStatus.Failed
                    && parametersReading != ReadingStatus.Failed;
                this.ProgressStep = string.Empty;
            }

            if (wasReading != this.ReadingProductData)
            {
                ReadingProductDataChanged?.Invoke(this, EventArgs.Empty);
            }
            ProgressChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Forgets all activities (a new product is being selected).</summary>
        public void Reset()
        {
            architectureReading = controlUnitsReading = parametersReading = ReadingStatus.None;
            this.ReadingProductData = false;
            this.ReadingProductDataCompleted = false;
            this.DownloadingCentralData = false;
            this.IsReadingCentralDataCompleted = false;
            this.IsReadingCentralDataFailed = false;
            this.DownloadingCampaigns = false;
            this.IsProductConnecting = null;
            this.ProductReadingStatus = 0;
            this.ProgressStep = string.Empty;
            ReadingProductDataChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
