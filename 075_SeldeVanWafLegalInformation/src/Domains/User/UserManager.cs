/*
 * Builds the current user from remote services and locally saved settings, and records contract
 * acceptances back into those settings. The constructor runs in a fixed order. First, the security
 * service supplies the user id and settings supply that user's accepted contracts. Next, the user
 * data service supplies preferred languages. Finally, the partner data service supplies the
 * partner id, main business area and business areas. Each proxy is closed in a finally block, but
 * service exceptions are not caught and escape the constructor. When no user id comes back,
 * CurrentUser is null and the later steps do nothing.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LegalInformation.Domains.Authorization;
using SeldeVan.Waf.LegalInformation.Properties;
using SeldeVan.Waf.LegalInformation.Proxies;

namespace SeldeVan.Waf.LegalInformation.Domains.User
{
    public class UserManager : IUserManager
    {
        #region Public properties

        public User CurrentUser
        {
            get { return _user; }
        }

        #endregion


        #region Private variables

        private readonly IServiceFactory _serviceFactory;
        private readonly User _user;

        #endregion


        #region Constructor

        public UserManager(IServiceFactory serviceFactory)
        {
            _serviceFactory = serviceFactory;

            // Must run first, because the next two steps read _user and skip their work when it is
            // null.
            _user = GetCurrentUser();
            SetUserData();
            // SetPartnerData sets PartnerId before asking for business areas, because
            // GetBusinessAreas needs it.
            SetPartnerData();
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Returns false when saving fails; the failure is only traced.
        /// </summary>
        public bool AcceptContract(UserContract contract)
        {
            return SetAcceptedContract(contract);
        }
        #endregion


        #region Private methods

        private User GetCurrentUser()
        {
            // Stored contracts are read even for a null id, and they are discarded when no user is
            // built.
            string userId = GetCurrentUserId();

            List<UserContract> listOfContracts = GetAcceptedContractsByUserId(userId);

            // A null or empty id produces no user, which the rest of the class treats as nobody
            // signed in.
            if (!String.IsNullOrEmpty(userId))
            {
                User user = new User(userId, listOfContracts);
                return user;
            }

            return null;
        }

        private void SetUserData()
        {
            if (_user == null)
            {
                return;
            }

            Tracer.TraceVerboseEntered();

            IService<SybeNiaWcfServiceLibrary.IUserDataService> userProfileService = _serviceFactory.GetUserDataService();
            try
            {
                // The id is sent in upper case. The two returned language codes are the ones
                // ContractManager tries first and second.
                SybeNiaWcfServiceLibrary.UserProfileRequest request = new SybeNiaWcfServiceLibrary.UserProfileRequest
                {
                    UserID = _user.UserId.ToUpper()
                };

                Tracer.TraceVerbose("UserDataService request sent to Welvolio");
                SybeNia.Common.Entities.UserProfile userProfileResp = userProfileService.Proxy.GetUserProfile(request);
                Tracer.TraceVerbose("UserDataService response received from Welvolio");

                _user.Language1 = userProfileResp.PreferredLanguageCode;
                _user.Language2 = userProfileResp.PreferredLanguageCode2;
                Tracer.TraceInformation("Language1: {0}, Language2: {1}", _user.Language1, _user.Language2);
            }
            finally
            {
                userProfileService.Close();
            }
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Filters the saved list by an exact, case-sensitive id match. Missing settings give an
        /// empty list.
        /// </summary>
        private List<UserContract> GetAcceptedContractsByUserId(string userId)
        {
            UserContractList listOfContracts = Settings.Default.Contracts;

            if (listOfContracts == null)
            {
                listOfContracts = new UserContractList();
            }

            return listOfContracts.UserContracts.FindAll(delegate(UserContract p) { return p.UserId == userId; });
        }

        /// <summary>
        /// Settings keep one entry per user and contract code. An existing entry that matches both
        /// values case-insensitively is replaced, so a new acceptance overwrites the older version.
        /// Assigning through the indexer and then calling Save stores the whole list for later
        /// sessions. Any failure is traced and reported as false.
        /// </summary>
        private bool SetAcceptedContract(UserContract contract)
        {
            bool retVal = false;

            Tracer.TraceVerboseEntered(contract);

            try
            {
                UserContractList acceptedContracts = Settings.Default.Contracts;

                if (acceptedContracts == null)
                {
                    acceptedContracts = new UserContractList();
                }

                // For example, an entry for "abc"/"EULA" is replaced by a new contract for
                // "ABC"/"eula".
                UserContract uc = acceptedContracts.UserContracts.Find(delegate(UserContract p)
                    { return p.UserId.ToUpper() == contract.UserId.ToUpper() && p.ContractCode.ToUpper() == contract.ContractCode.ToUpper(); });

                if(uc != null)
                {
                    acceptedContracts.UserContracts.Remove(uc);
                }

                acceptedContracts.UserContracts.Add(contract);

                Settings.Default["Contracts"] = acceptedContracts;
                Settings.Default.Save();
                
                retVal = true;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving(retVal);
            return retVal;

        }

        private string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();

            UserIdResponse userResponse;
            IService<Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService> service = _serviceFactory.GetSecurityService();
            try
            {
                UserIdRequest userRequest = new UserIdRequest { };
                userResponse = service.Proxy.GetCurrentUserId(userRequest);

                if (userResponse != null)
                {
                    Tracer.TraceInformation("Current signed in user id: {0}", userResponse.UserId);
                }
            }
            finally
            {
                service.Close();
            }

            // A null response gives a null id, which is how "no signed-in user" reaches
            // GetCurrentUser.
            string userId = userResponse != null ? userResponse.UserId : null;

            Tracer.TraceVerboseLeaving(userId);

            return userId;
        }

        /// <summary>
        /// Needs both a user id and a partner id; without them it returns an empty list and makes
        /// no request. The proxy is created up front, so it is closed on both branches.
        /// </summary>
        private List<string> GetBusinessAreas()
        {
            IService<SybeNiaWcfServiceLibrary.IPartnerDataService> partnerService = _serviceFactory.GetPartnerDataService();
            List<string> businessAreaList = new List<string>();

            Tracer.TraceVerboseEntered();

            if (!String.IsNullOrEmpty(CurrentUser.UserId) && !String.IsNullOrEmpty(CurrentUser.PartnerId))
            {
                // Get users business areas
                try
                {
                    SybeNiaWcfServiceLibrary.PartnerRequest partnerRequest = new SybeNiaWcfServiceLibrary.PartnerRequest
                    {
                        UserID = CurrentUser.UserId,
                        PartnerId = CurrentUser.PartnerId
                    };
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    SybeNia.Common.Entities.BusinessAreas businessAreaResp = partnerService.Proxy.GetBusinessAreas(partnerRequest);
                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");

                    // Copies only each entry's Area, keeping the order the service returned.
                    for (Int32 i = 0; i < businessAreaResp.Count; i++)
                    {
                        businessAreaList.Add(businessAreaResp[i].Area);
                    }
                }
                finally
                {
                    partnerService.Close();
                }
            }
            else
            {
                partnerService.Close();
            }

            Tracer.TraceVerboseLeaving(businessAreaList);
            return businessAreaList;
        }

        /// <summary>
        /// Makes no request when there is no user or id, leaving PartnerId, MainBusinessArea and
        /// BusinessAreas unset.
        /// </summary>
        private void SetPartnerData()
        {
            IService<SybeNiaWcfServiceLibrary.IPartnerDataService> partnerService = _serviceFactory.GetPartnerDataService();

            if (CurrentUser != null && !String.IsNullOrEmpty(CurrentUser.UserId))
            {
                try
                {
                    SybeNiaWcfServiceLibrary.PartnerRequest partnerRequest = new SybeNiaWcfServiceLibrary.PartnerRequest
                    {
                        UserID = CurrentUser.UserId
                    };
                    Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                    SybeNia.Common.Entities.PartnerProfile partnerResp = partnerService.Proxy.GetPartnerProfile(partnerRequest);
                    Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
                    
                    CurrentUser.MainBusinessArea = partnerResp.MainBusinessArea;
                    // Must be assigned before the next call, which checks PartnerId.
                    CurrentUser.PartnerId = partnerResp.PartnerId;
                    
                    // Get users business areas
                    CurrentUser.BusinessAreas = GetBusinessAreas();

                }
                finally
                {
                    partnerService.Close();
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion
    }
}
