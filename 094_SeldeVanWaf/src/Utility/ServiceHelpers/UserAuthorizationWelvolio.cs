namespace SeldeVan.Waf.Utility.ServiceHelpers
{
    using SybeNia.Common.Entities;
    using SybeNiaWcfServiceLibrary;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Linq;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// The user authorization helper.
    /// </summary>
    public class UserAuthorizationWelvolio : IUserAuthorization
    {
        /// <summary>
        /// The category for the development chassis
        /// </summary>
        private const string DevelopmentCategory = "V90";

        /// <summary>
        /// The category for the design chassis
        /// </summary>
        private const string DesignCategory = "V91";

        /// <summary>
        /// The application identifier
        /// </summary>
        private const string ApplicationId = "R003";

        /// <summary>
        /// The user category matrix
        /// </summary>
        private static XElement UserCategoryMatrix;

        /// <summary>
        /// The Welvolio authorization profile
        /// </summary>
        private static AuthorizationProfile AuthorizationProfile;

        /// <summary>
        /// The user identifier
        /// </summary>
        private static string UserId;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAuthorizationWelvolio"/> class.
        /// This constructor is only used for unit testing.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="matrix">The matrix.</param>
        /// <param name="profile">The profile.</param>
        internal UserAuthorizationWelvolio(string userId, XElement matrix, AuthorizationProfile profile)
        {
            UserCategoryMatrix = matrix;
            AuthorizationProfile = profile;
            UserId = userId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserAuthorizationWelvolio"/> class.
        /// This constructor is used in production.
        /// </summary>
        public UserAuthorizationWelvolio()
        {
        }

        /// <summary>
        /// Gets a user category from Welvolio based on the user identifier.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <param name="categorySearchSubstring">The category search substring.</param>
        /// <returns>
        /// The user category from the Welvolio service.
        /// </returns>
        public string GetCategory(string userId, string categorySearchSubstring)
        {
            var category = ProcessAuthorizationProfile(userId, categorySearchSubstring);

            return category;
        }

        /// <summary>
        /// Determines whether the specified user identifier contains a design chassis permission.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>
        ///   <c>true</c> if the specified user identifier contains a design chassis permission; otherwise, <c>false</c>.
        /// </returns>
        public bool DesignChassisPermission(string userId)
        {
            if (string.IsNullOrEmpty(ProcessAuthorizationProfile(userId, DesignCategory)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified user identifier contains a development chassis permission.
        /// </summary>
        /// <param name="userId">The user identifier.</param>
        /// <returns>
        ///   <c>true</c> if the specified user identifier contains a development chassis permission; otherwise, <c>false</c>.
        /// </returns>
        public bool DevelopmentChassisPermission(string userId)
        {
            if (string.IsNullOrEmpty(ProcessAuthorizationProfile(userId, DevelopmentCategory)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the user has the authority perform the specified action.
        /// </summary>
        /// <param name="userCategory">Category of the user.</param>
        /// <param name="action">The action.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <returns><c>True</c> if the user has permissions.</returns>
        public bool IsAuthorized(string userCategory, string action, out string propertyValue)
        {
            if (UserCategoryMatrix == null)
            {
                LoadUserCategoryMatrix();
            }

            XNamespace ns = UserCategoryMatrix.GetDefaultNamespace();

            propertyValue = null;

            var propertyGroups = (from pg in UserCategoryMatrix.Elements(ns + "PropertyGroup") where (string)pg.Element(ns + "ID") == userCategory select pg).ToList();

            if (propertyGroups.Count() != 1)
            {
                return false;
            }

            var properties = from uc in propertyGroups.Elements(ns + "Properties") where (string)uc.Element(ns + "ID") == action select uc;

            if (properties.Count() == 1)
            {
                var valueNode = properties.Elements(ns + "Value").First();
                if (!valueNode.IsEmpty)
                {
                    propertyValue = valueNode.Value;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Queries the authorizations that are enabled.
        /// </summary>
        /// <param name="userCategory">The user category.</param>
        /// <param name="actionSubstring">The action substring.</param>
        /// <returns>
        /// The identifiers of the matching actions that have a value, or null if there are none.
        /// </returns>
        public IList<string> QueryActionsWithValues(string userCategory, string actionSubstring)
        {
            if (UserCategoryMatrix == null)
            {
                LoadUserCategoryMatrix();
            }

            XNamespace ns = UserCategoryMatrix.GetDefaultNamespace();
            var propertyGroups = (from pg in UserCategoryMatrix.Elements(ns + "PropertyGroup") where (string)pg.Element(ns + "ID") == userCategory select pg).ToList();

            if (propertyGroups.Count() != 1)
            {
                return null;
            }

            var propertyList = propertyGroups.Elements(ns + "Properties").Where(p => p.Element(ns + "ID").Value.Contains(actionSubstring));
            if (propertyList.Count() > 0)
            {
                IList<string> prop = new List<string>(0);

                foreach (var property in propertyList)
                {
                    var valueNode = property.Element(ns + "Value");
                    if (!valueNode.IsEmpty)
                    {
                        prop.Add(property.Element(ns + "ID").Value);
                    }
                }

                if (prop.Count > 0)
                {
                    return prop;
                }
            }

            return null;
        }

        /// <summary>
        /// Queries the authorizations that are enabled.
        /// </summary>
        /// <param name="userCategory">The user category.</param>
        /// <param name="actionSubstring">The action substring.</param>
        /// <returns>
        /// The matching actions, or null if there are none.
        /// </returns>
        public IList<UserAuthorizationAction> QueryActions(string userCategory, string actionSubstring)
        {
            if (UserCategoryMatrix == null)
            {
                LoadUserCategoryMatrix();
            }

            if (UserCategoryMatrix != null)
            {
                XNamespace ns = UserCategoryMatrix.GetDefaultNamespace();
                var propertyList = (from pg in UserCategoryMatrix.Elements(ns + "PropertyGroup")
                                    let propertyGroup = pg.Element(ns + "ID")
                                    where !propertyGroup.IsEmpty && propertyGroup.Value == userCategory
                                    from p in pg.Elements(ns + "Properties")
                                    let id = p.Element(ns + "ID")
                                    where !id.IsEmpty && id.Value.Contains(actionSubstring)
                                    select new UserAuthorizationAction
                                               {
                                                   Id = p.Element(ns + "ID").Value,
                                                   Name = p.Element(ns + "Name").Value,
                                                   Value = p.Element(ns + "Value").Value
                                               }).ToList();

                if (propertyList.Any())
                {
                    return propertyList;
                }
            }

            return null;
        }

        /// <summary>
        /// Processes the authorization profile.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="category">The category.</param>
        /// <returns>
        /// A category for the specified category search substring.
        /// </returns>
        private static string ProcessAuthorizationProfile(string userId, string category)
        {
            if (AuthorizationProfile == null || userId != UserId)
            {
                LoadAuthorizationProfile(userId);
            }

            for (int i = 0; i < AuthorizationProfile.Authorities.Count; i++)
            {
                if (AuthorizationProfile.Authorities[i].ID.ToUpperInvariant().StartsWith(category))
                {
                    return AuthorizationProfile.Authorities[i].ID.ToUpperInvariant();
                }
            }

            if (AuthorizationProfile.Authorities.Count == 0)
            {
                AuthorizationProfile = null;
            }

            return null;
        }

        /// <summary>
        /// Gets a list of all the authorization brands available for the user
        /// </summary>
        /// <param name="userId">see above.</param>
        /// <returns>
        /// see above.
        /// </returns>
        public IList<string> GetAllAuthorizationProfileBrands(string userId)
        {
            if (AuthorizationProfile == null || userId != UserId)
            {
                LoadAuthorizationProfile(userId);
            }

            var list = new List<string>();
            for (int i = 0; i < AuthorizationProfile.Authorities.Count; i++)
            {
                list.Add(AuthorizationProfile.Authorities[i].ID.ToUpperInvariant());
            }

            return list;
        }

        /// <summary>
        /// Loads the user category information.
        /// </summary>
        /// <param name="userId">The user id.</param>
        private static void LoadAuthorizationProfile(string userId)
        {
            IService<IUserAuthorizationService> proxyHelper = null;
            try
            {
                // Make a call to the Welvolio service
                proxyHelper = new Service<IUserAuthorizationService>(CreateBinding());

                var serverCall = proxyHelper.Proxy;
                var request = new AuthorizationProfileRequest
                                  {
                                      ApplicationID = ApplicationId,
                                      UserID = userId
                                  };

                AuthorizationProfile = serverCall.GetAuthorizationProfile(request);

                UserId = userId;
            }
            catch (Exception ex)
            {
                throw new WelvolioCommunicationException(ex);
            }
            finally
            {
                try
                {
                    if (proxyHelper != null)
                    {
                        proxyHelper.Close();
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex, "Could not close the proxy.");
                }
            }
        }

        /// <summary>
        /// Creates the binding.
        /// </summary>
        /// <returns>
        /// A binding for the WCF service.
        /// </returns>
        private static Binding CreateBinding()
        {
            if (string.Equals(Properties.Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = 20000000, ReaderQuotas = { MaxStringContentLength = 20000000 } };
            }

            try
            {
                // Try to create Net Named Pipe binding for Welvolio.
                return new NetNamedPipeBinding("NetNamedPipeBinding");
            }
            catch
            {
                return new NetNamedPipeBinding { ReaderQuotas = { MaxStringContentLength = 20000000 } };
            }
        }

        /// <summary>
        /// Loads the user category matrix from the Welvolio service.
        /// </summary>
        private static void LoadUserCategoryMatrix()
        {
            IService<IUserDataService> proxyHelper = null;
            try
            {
                // Make a call to the Welvolio service
                proxyHelper = new Service<IUserDataService>(CreateBinding());

                string config = proxyHelper.Proxy.GetUserCategoryMatrix(new VoidRequest());
                UserCategoryMatrix = XElement.Parse(config);
            }
            catch (Exception ex)
            {
                throw new WelvolioCommunicationException(ex);
            }
            finally
            {
                try
                {
                    if (proxyHelper != null)
                    {
                        proxyHelper.Close();
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex, "Could not close the proxy.");
                }
            }
        }
    }
}
