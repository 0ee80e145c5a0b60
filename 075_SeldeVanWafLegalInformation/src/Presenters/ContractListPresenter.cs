using System.Collections.Generic;
using SeldeVan.Waf.LegalInformation.Common;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;
using SeldeVan.Waf.LegalInformation.Properties;
using SeldeVan.Waf.LegalInformation.Resources;


namespace SeldeVan.Waf.LegalInformation.Presenters
{
    /// <summary>
    /// Defines a Presenter for the <code>ContractList</code>.
    /// </summary>
    public class ContractListPresenter : IContractListPresenter
    {
        #region Members

        private readonly IContractManager _contractManager;
        private readonly AuthorizedUser _authorizedUser;
        private readonly List<ContractKey> _contractKeys = new List<ContractKey>();

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="ContractListPresenter"/>.
        /// </summary>
        /// <param name="contractKeyList"></param>
        /// <param name="contractManager"><see cref="IContractManager"/></param>
        /// <param name="authorizedUser"></param>
        public ContractListPresenter(List<ContractKey> contractKeyList,
            IContractManager contractManager,
            AuthorizedUser authorizedUser)
        { 
            _authorizedUser = authorizedUser;
            _contractKeys = contractKeyList;
            _contractManager = contractManager;
        }
        #endregion

        #region Interface members
        /// <summary>
        /// Gets available <see cref="ContractKey"/>s for the user.
        /// </summary>
        public List<ContractKey> AvailableContractKeys
        {
            get { return _contractKeys; }
        }

        /// <summary>
        /// Gets the contract for a given <see cref="ContractKey"/>.
        /// </summary>
        /// <param name="ContractKey"></param>
        /// <returns></returns>
        public Contract GetContract(ContractKey ContractKey)
        {
            return _contractManager.GetContract(ContractKey, _authorizedUser.IsDevelopmentUser, _authorizedUser.CurrentUser.Language1, _authorizedUser.CurrentUser.Language2);
        }
        #endregion
    }
}
