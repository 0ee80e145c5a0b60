namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ApciDbUpdateDomain
{

    /// <summary>Apci database update manager interface.</summary>
    public interface IApciDbUpdateManager
    {
        #region Properties
        /// <summary>Indicator "Apci database update executed".</summary>
        bool IsApciDbUpdateExecuted { get; set; }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Waits for apci database update process to finish
        /// </summary>
        void AwaitApciUpdateProcess();

        #endregion // Methods
    }
}
