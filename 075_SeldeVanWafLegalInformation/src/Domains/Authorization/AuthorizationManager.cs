/*
 * Works out once, at construction, what the signed-in user may see. It decides which warning type
 * applies and whether the user holds development or design chassis permission, taking all of this
 * from UserAuthorizationWelvolio. The results are kept in read-only fields, so a different user
 * needs a new instance. FilterBusinessAreasByUser is the only call that queries authorization
 * again; it keeps only the business areas for which the user has a category.
 */
using System.Collections.Generic;
using SeldeVan.Waf.Utility.ServiceHelpers;
using SeldeVan.Waf.LegalInformation.Properties;
using SeldeVan.Waf.LegalInformation.Domains.User;
using System;

namespace SeldeVan.Waf.LegalInformation.Domains.Authorization
{
    public class AuthorizationManager : IAuthorizationManager
    {
        #region Public properties

        public WarningType ApplicableWarningType
        {
            get { return _warningType; }
        }

        public bool IsDevelopment
        {
            get { return _isDevelopment; }
        }

        public bool IsDesigner
        {
            get { return _isDesigner; }
        }

        #endregion


        #region Private variables

        private readonly WarningType _warningType;
        private readonly bool _isDevelopment;
        private readonly bool _isDesigner;

        #endregion


        #region Constructor

        public AuthorizationManager(IUserManager userManager)
        {
            // Each helper creates its own authorization client, so these three calls do not depend
            // on each other and can run in any order.
            _warningType = DetermineWarningType(userManager.CurrentUser);
            _isDevelopment = UserMatchDevelopment(userManager.CurrentUser);
            _isDesigner = UserMatchDesigner(userManager.CurrentUser);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Keeps input order and any duplicates. An area is dropped when GetCategory returns null
        /// or empty; for example, ["A","B"] with a category only for "B" gives ["B"].
        /// </summary>
        public List<string> FilterBusinessAreasByUser(string userId, List<string> listOfBusinessAreas)
        {
            IUserAuthorization userAuthorization = new UserAuthorizationWelvolio();
            List<string> returnBusinessAreas = new List<string>();

            foreach (string ba in listOfBusinessAreas)
            {
                string category = userAuthorization.GetCategory(userId, ba);
                if (!string.IsNullOrEmpty(category))
                {
                    returnBusinessAreas.Add(ba);
                }
            }

            return returnBusinessAreas;
        }
        #endregion

        #region Private methods

        private bool UserMatchDevelopment(User.User user)
        {
            bool retVal = false;
            // Any exception, including the NullReferenceException from a null user, is swallowed
            // and leaves the permission false. UserMatchDesigner follows the same pattern.
            try
            {
                IUserAuthorization userAuthorization = new UserAuthorizationWelvolio();
                retVal = userAuthorization.DevelopmentChassisPermission(user.UserId);
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        private bool UserMatchDesigner(User.User user)
        {
            bool retVal = false;
            try
            {
                IUserAuthorization userAuthorization = new UserAuthorizationWelvolio();
                retVal = userAuthorization.DesignChassisPermission(user.UserId);
            }
            catch (Exception)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Returns NAWarning only when the user has a non-empty id and at least one business area
        /// grants the configured NA warning action; otherwise it returns NoWarning.
        /// </summary>
        private WarningType DetermineWarningType(User.User user)
        {
            WarningType warningType = WarningType.NoWarning;

            if (user != null && !String.IsNullOrEmpty(user.UserId))
            {
                if (UserMatchAction(user, Settings.Default.Warnings_NA_Action))
                {
                    warningType = WarningType.NAWarning;
                }
            }

            return warningType;
        }

        /// <summary>
        /// Checks each business area in order and stops at the first one whose category authorizes
        /// the action. Areas without a category are skipped.
        /// </summary>
        private bool UserMatchAction(User.User user, string action)
        {
            bool match = false;

            IUserAuthorization userAuthorization = new UserAuthorizationWelvolio();
            foreach (string bizArea in user.BusinessAreas)
            {
                string category = userAuthorization.GetCategory(user.UserId, bizArea);
                if (!string.IsNullOrEmpty(category))
                {
                    string c = string.Empty;

                    if (userAuthorization.IsAuthorized(category, action, out c))
                    {
                        match = true;
                        break;
                    }
                }
            }

            return match;
        }

        #endregion
    }
}
