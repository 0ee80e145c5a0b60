/*
 * Gathers everything the legal-information view shows, all computed once in the constructor. It
 * takes the warning type and development flag from the authorization manager. It then builds an
 * ordered list of contract keys: the EULA folder first, then the main business area, then the
 * other permitted areas. Keys for contracts the user already accepted at a still-valid version are
 * marked as viewed, and only keys with files on disk are kept. When loading is requested, it opens
 * the document for each key not yet viewed, and those contracts hold open file streams.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.LegalInformation.Domains.Authorization;
using SeldeVan.Waf.LegalInformation.Domains.Contracts;
using SeldeVan.Waf.LegalInformation.Domains.User;
using SeldeVan.Waf.LegalInformation.Properties;
using SeldeVan.Waf.LegalInformation.Common;

namespace SeldeVan.Waf.LegalInformation.Presenters
{
    public class ViewPresenter : IViewPresenter
    {

        #region Public properties

        public bool IsWarningApplicable
        {
            get { return _warningsExists; }
        }

        public WarningType ApplicableWarningType
        {
            get { return _applicableWarningType; }
        }

        public string CurrentUserId
        {
            get { return _currentUserId; }
        }

        public string CurrentVersion
        {
            get { return techToolCurrentVersion; }
        }

        public bool IsContractsApplicable
        {
            get { return _isContractsApplicable; }
        }

        public bool IsContractsLoaded
        {
            get { return _isContractsLoaded; }
        }

        public List<Contract> ApplicableContracts
        {
            get { return _applicableContracts; }
        }

        public List<ContractKey> AllContractKeys
        {
            get { return _allContractKeys; }
        }

        public AuthorizedUser AuthorizedUser
        {
            get { return _authorizedUser; }
        }

        #endregion


        #region Private variables

        private readonly bool _warningsExists;
        private readonly WarningType _applicableWarningType;
        private readonly string _currentUserId;
        private readonly bool _isContractsApplicable;
        private readonly bool _isContractsLoaded;

        private readonly AuthorizedUser _authorizedUser;
        private readonly List<Contract> _applicableContracts;
        private readonly string techToolCurrentVersion;
        private readonly List<ContractKey> _allContractKeys = new List<ContractKey>();

        #endregion


        #region Constructor

        public ViewPresenter(IAuthorizationManager authorizationManager, IUserManager userManager, IContractManager contractManager, bool loadContracts)
        {
            techToolCurrentVersion = SeldeVan.Waf.Common.Utility.HostApplicationVersion;

            // Determine the kind of warnings to display
            if (WarningType.NoWarning == authorizationManager.ApplicableWarningType)
            {
                _warningsExists = false;
            }
            else
            {
                _warningsExists = true;
            }

            _applicableWarningType = authorizationManager.ApplicableWarningType;
            // Wraps the current user, which may be null, with the development flag that later
            // chooses developer contract files.
            _authorizedUser = new AuthorizedUser(userManager.CurrentUser, authorizationManager.IsDevelopment);

            if (userManager.CurrentUser != null)
            {
                _currentUserId = userManager.CurrentUser.UserId;
            }

            List<ContractKey> businessAreas = GetBusinessAreasInOrder(userManager, authorizationManager);

            // Keeps only keys with a contract file in one of the fallback languages, so
            // AllContractKeys can be shorter than the ordered list.
            _allContractKeys = contractManager.GetExistingContractKeys(businessAreas, _authorizedUser.IsDevelopmentUser, _authorizedUser.CurrentUser.Language1, _authorizedUser.CurrentUser.Language2);

            // Without loading, ApplicableContracts stays null and IsContractsApplicable stays
            // false; IsContractsLoaded tells the two cases apart.
            if (loadContracts)
            {
                _applicableContracts = FindContractsToShow(_authorizedUser, _allContractKeys, contractManager);

                if (_applicableContracts.Count > 0)
                {
                    _isContractsApplicable = true;
                }
                else
                {
                    _isContractsApplicable = false;
                }

                _isContractsLoaded = true;
            }
            else
            {
                _isContractsLoaded = false;
            }
        }
        #endregion


        #region Private methods

        /// <summary>
        /// Opens only keys not yet viewed, in key order. A key whose file cannot be opened is left
        /// out, so the list may be empty.
        /// </summary>
        private List<Contract> FindContractsToShow(AuthorizedUser authorizedUser, List<ContractKey> contractKeys, IContractManager contractManager)
        {
            List<Contract> applicableContracts = new List<Contract>();
            
            foreach (ContractKey contractKey in contractKeys)
            {
                if (contractKey.IsViewed == false)
                {
                    Contract contractToView = contractManager.GetContract(contractKey, authorizedUser.IsDevelopmentUser, authorizedUser.CurrentUser.Language1, authorizedUser.CurrentUser.Language2);
                    if(contractToView != null)
                    {
                        applicableContracts.Add(contractToView);
                    }
                }
            }

            return applicableContracts;
        }

        /// <summary>
        /// The order produced here is the display order. For example, main area "B" with areas
        /// ["a","b","C"] gives ["B","a","C"], because "b" matches "B" case-insensitively. The EULA
        /// folder is inserted only after the authorization filter, so it cannot be dropped for
        /// lacking a category.
        /// </summary>
        private List<ContractKey> GetBusinessAreasInOrder(IUserManager userManager, IAuthorizationManager authorizationManager)
        {
            List<string> contractKeys = new List<string>();
            List<ContractKey> sortedkeys = new List<ContractKey>();

            string mainBA = userManager.CurrentUser.MainBusinessArea;

            if (string.IsNullOrEmpty(mainBA))
            {
                contractKeys.AddRange(userManager.CurrentUser.BusinessAreas);
            }
            else
            {
                contractKeys.Add(mainBA);
                contractKeys.AddRange(userManager.CurrentUser.BusinessAreas.FindAll(delegate (string p) { return p.ToUpper() != mainBA.ToUpper(); }));
            }

            contractKeys = authorizationManager.FilterBusinessAreasByUser(userManager.CurrentUser.UserId, contractKeys);

            contractKeys.Insert(0, Settings.Default.EulaFolder);

            foreach (String item in contractKeys)
            {
                sortedkeys.Add(new ContractKey { ContractCode = item, IsViewed = false });
            }

            // Each accepted contract that is still valid marks the key with exactly the same code
            // as viewed. A code with no key makes Find return null; the exception from setting
            // IsViewed on it is caught, so that contract is ignored.
            List<UserContract> acceptedContracts = FilterAcceptedContractsByVersion(userManager.CurrentUser.ContractsAccepted);
       
            foreach (UserContract item in acceptedContracts)
            {
                try
                {
                    sortedkeys.Find(delegate (ContractKey p) { return p.ContractCode == item.ContractCode; }).IsViewed = true;
                }
                catch (Exception)
                {
                }
            }

            return sortedkeys;
        }

        /// <summary>
        /// A VersionLevel of 0 keeps every accepted contract. This check is needed because at that
        /// level IsHigher reports any non-empty version as higher, which would otherwise drop them
        /// all. At other levels, for example level 2, acceptance at "2.1" with a host at "2.3"
        /// requires acceptance again, so that contract is dropped and its key stays unviewed.
        /// </summary>
        private List<UserContract> FilterAcceptedContractsByVersion(List<UserContract> list)
        {
            if (Settings.Default.VersionLevel == 0)
            {
                return list;
            }

            return list.Where(x => (x.IsAcceptanceRequired(techToolCurrentVersion)) == false).ToList();
        }

        #endregion
    }
}
