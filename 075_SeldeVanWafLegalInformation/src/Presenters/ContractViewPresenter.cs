using SeldeVan.Waf.LegalInformation.Domains.Contracts;

namespace SeldeVan.Waf.LegalInformation.Presenters
{
    /// <summary>
    /// This class is a technical presenter similar to the normal 
    /// acceptable contract. The key difference is that no interaction with the 
    /// jobcard needs to be done, or with the database.
    /// </summary>
    public class ContractViewPresenter : IContractViewPresenter
    {
        #region Members
        private readonly Contract _contract;
        #endregion

        #region Constructors

        /// <summary>
        /// Creates a <see cref="ContractViewPresenter"/> for the
        /// <code>ContractView</code> that presents an unacceptable version of the
        /// Contract.
        /// </summary>
        /// <param name="contract">The <code>Contract</code> that receives the
        /// user's attention</param>
        public ContractViewPresenter(Contract contract)
        {
            _contract = contract;
        }
        #endregion

        #region Interface members

        /// <summary>
        /// Get the current <code>Contract</code>
        /// </summary>
        public Contract CurrentContract
        {
            get { return _contract; }
        }
        #endregion
    }
}
