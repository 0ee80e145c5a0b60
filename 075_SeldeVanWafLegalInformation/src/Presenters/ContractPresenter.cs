using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;
using SeldeVan.Waf.LegalInformation.Domains.User;

namespace SeldeVan.Waf.LegalInformation.Presenters
{
    /// <summary>
    /// Implements a Presenter for the <code>ContractView</code>.
    /// </summary>
    public class ContractPresenter : IContractPresenter
    {
        #region Members
        private readonly Contract _contract;
        private readonly IUserManager _userManager;
        private readonly UserContract _userContract;
        private string _businessAreaFullName = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of <see cref="ContractPresenter"/>.
        /// </summary>
        /// <param name="contract"><see cref="Contract"/></param>
        /// <param name="userManager"></param>
        /// <param name="userContract"></param>
        public ContractPresenter(Contract contract, IUserManager userManager, UserContract userContract)
        {
            _userManager = userManager;
            _contract = contract;
            _userContract = userContract;
        }
        #endregion

        #region Interface members
        /// <summary>
        /// Gets the current related Contract.
        /// </summary>
        /// <returns></returns>
        public Contract CurrentContract
        {
            get { return _contract; }
        }

        public string BusinessAreaFullName {
            get { return _businessAreaFullName;}
            set { _businessAreaFullName = value;} 
        }

        /// <summary>
        /// Sets the accept of the Contract.   
        /// </summary>
        /// <returns></returns>
        public bool SetAccepted()
        {
            // first of all, set the Contract to accepted and persist this 
            // in the database.
            return _userManager.AcceptContract(this._userContract);
        }
        #endregion
    }
}
