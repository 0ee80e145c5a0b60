/*
 * Builds a User for the logged-in user from several local services and turns an XML category
 * matrix plus the user's authorization profile into per-category permission flags. Each read of
 * CurrentUser first fetches the user id. It then fetches the authorization profile, which needs
 * that id, together with the partner profile and the client info, and requests the matrix only
 * while its cache is blank. GetUserAuthorizations keeps the matrix PropertyGroup elements whose ID
 * is one of the user's authorities and maps each one to a UserAuthorization. Helper methods read
 * access IDs and comma-separated lists from each group's children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Proxies;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Adapters
{
    /// <summary>
    /// <see langword="class"/> implementing functionality related user management.
    /// </summary>
    public class UserAdapter : IUserAdapter
    {
        /// <summary>
        /// XML user category matrix, fetched at most once per instance once it succeeds. It stays
        /// null or blank until a fetch returns text, and until then every CurrentUser read requests
        /// it again.
        /// </summary>
        private string userCategoryMatrixCache;

        /// <summary>
        /// Gets the user.
        /// </summary>
        /// <exception cref="UserIdentificationException">The user id could not be retrieved.</exception>
        public User CurrentUser => this.GetCurrentUser();

        /// <summary>
        /// Makes fresh service calls every time, so each CurrentUser read returns a new User built
        /// from current responses.
        /// </summary>
        private User GetCurrentUser()
        {
            Tracer.TraceVerboseEntered();
            UserIdResponse userIdResponse = null;
            SybeNia.Common.Entities.PartnerProfile partnerProfile = null;
            SybeNia.Common.Entities.AuthorizationProfile authorizationProfileResponse = null;
            SybeNiaWcfServiceLibrary.ClientInfoResponse clientInfoResponse = null;

            try
            {
                using (var proxy = new ServiceExecutor())
                {
                    // The user id is fetched in its own Execute first because the authorization
                    // request registered below reads userIdResponse.UserId when it runs.
                    proxy.Register<Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService>(
                        s => userIdResponse = s.GetCurrentUserId(new UserIdRequest()),
                        BindingType.BasicHttp)
                        .Execute();

                    // The matrix request is registered on the same executor ahead of the others,
                    // but only while the cache is blank.
                    if (string.IsNullOrWhiteSpace(this.userCategoryMatrixCache))
                    {
                        Tracer.TraceInformation("Retrieving User Category Matrix.");
                        proxy.Register<SybeNiaWcfServiceLibrary.IUserDataService>(s => this.userCategoryMatrixCache = s.GetUserCategoryMatrix(new SybeNiaWcfServiceLibrary.VoidRequest()));
                    }

                    // The authorization, partner and client requests do not depend on each other.
                    // They are started with ExecuteInParallel, and each lambda stores its response
                    // in a local declared above.
                    proxy.Register<SybeNiaWcfServiceLibrary.IUserAuthorizationService>(s => authorizationProfileResponse = s.GetAuthorizationProfile(new SybeNiaWcfServiceLibrary.AuthorizationProfileRequest { UserID = userIdResponse.UserId, ApplicationID = "R003" }))
                        .Register<SybeNiaWcfServiceLibrary.IPartnerDataService>(s => partnerProfile = s.GetPartnerProfile(new SybeNiaWcfServiceLibrary.PartnerRequest()))
                        .Register<SybeNiaWcfServiceLibrary.IClientService>(s => clientInfoResponse = s.GetClient(new SybeNiaWcfServiceLibrary.ClientInfoRequest()))
                        .ExecuteInParallel();
                }
            }
            catch (Exception e)
            {
                Tracer.TraceError("No user has logged in");
                // Any exception from the executor or any of the service calls is rethrown as
                // UserIdentificationException, with the original as the inner exception, whatever
                // its actual cause.
                throw new UserIdentificationException("No user has logged in", e);
            }

            // Relies on the user id, partner and client responses having been set. The
            // authorization profile may be null, and GetUserAuthorizations maps that to an empty
            // dictionary.
            var user = new User
            {
                UserId = userIdResponse.UserId,
                PartnerId = partnerProfile.PartnerId,
                ClientId = clientInfoResponse.Id,
                UserAuthorizations = GetUserAuthorizations(this.userCategoryMatrixCache, authorizationProfileResponse)
            };

            Tracer.TraceVerboseLeaving();
            return user;
        }

        /// <summary>
        /// Returns a map from PropertyGroup ID to its permissions, keeping only groups whose ID is
        /// one of the profile's authority IDs. For example, authorities A and B against groups A
        /// and C give a single entry keyed A. ToDictionary throws ArgumentException if two kept
        /// groups share an ID, and a group without an ID child throws NullReferenceException.
        /// </summary>
        private static Dictionary<string, UserAuthorization> GetUserAuthorizations(string xml, SybeNia.Common.Entities.AuthorizationProfile authorizationProfile)
        {
            if (string.IsNullOrWhiteSpace(xml))
            {
                Tracer.TraceWarning("No XML Received.");
            }

            // A blank matrix or a null profile yields an empty map; only the blank matrix is
            // logged.
            if (string.IsNullOrWhiteSpace(xml) || authorizationProfile is null)
            {
                return new Dictionary<string, UserAuthorization>();
            }

            // The authority IDs are collected once and used both to filter groups and for the V90
            // and V91 checks.
            var authorities = new List<string>(authorizationProfile.Authorities.Count);
            for (var i = 0; i < authorizationProfile.Authorities.Count; i++)
            {
                authorities.Add(authorizationProfile.Authorities[i].ID);
            }

            // Element names are built from the root's default namespace, so lookups match a matrix
            // that declares one as well as one in no namespace.
            var element = XElement.Parse(xml);
            var nameSpace = element.GetDefaultNamespace();

            // IsDevelopmentUser and IsDesignUser depend on the whole authority list rather than on
            // the group, so they hold the same value in every entry.
            var dictionary = element.Elements(nameSpace + "PropertyGroup")
                .Where(pg => authorities.Contains(pg.Element(nameSpace + "ID").Value))
                .Select(pg => new KeyValuePair<string, UserAuthorization>(
                    pg.Element(nameSpace + "ID").Value,
                    new UserAuthorization
                    {
                        CanRefresh = CheckAccess(pg, "S_001"),
                        CanUpdate = CheckAccess(pg, "S_002"),
                        CanReplace = CheckAccess(pg, "S_003"),
                        CanUseKit = CheckAccess(pg, "S_004"),
                        CanUseCampaign = CheckAccess(pg, "S_005"),
                        CanForceVda = CheckAccess(pg, "S_006"),
                        CanProgramStoredEsw = CheckAccess(pg, "S_007"),
                        CanChangeLanguage = CheckAccess(pg, "S_008"),
                        CanUseServiceKit = CheckAccess(pg, "S_016"),
                        IsDevelopmentUser = authorities.Contains("V90"),
                        IsDesignUser = authorities.Contains("V91"),
                        RestrictedToNodes = GetAllowedNodes(pg),
                        RestrictedToProductIds = GetProductTypeIds(pg),
                    })).ToDictionary(k => k.Key, k => k.Value);
            return dictionary;
        }

        /// <summary>
        /// Looks two levels down, at elements named ID inside the group's children such as
        /// Properties, not at the group's own ID. A group with a child whose ID is S_002 gets
        /// CanUpdate set to true.
        /// </summary>
        private static bool CheckAccess(XElement propertyGroup, string access)
        {
            var nameSpace = propertyGroup.GetDefaultNamespace();
            var elements = propertyGroup.Elements();

            return elements.Elements(nameSpace + "ID").Any(id => id.Value == access);
        }

        /// <summary>
        /// Returns the R_ list values as node ids, or null if reading the values or converting any
        /// of them throws.
        /// </summary>
        private static IList<NodeId> GetAllowedNodes(XElement propertyGroup)
        {
            try
            {
                var values = GetListValues(propertyGroup, "R_");
                var list = new List<NodeId>(values.Count);
                foreach (var value in values)
                {
                    // A value containing a dot becomes a Tea2PlusNodeId and any other value a
                    // Tea2NodeId, both through implicit conversion from string. For example, 12
                    // gives a Tea2NodeId and 3.4 gives a Tea2PlusNodeId.
                    if (value.Contains("."))
                    {
                        Tea2PlusNodeId id = value;

                        list.Add((Tea2PlusNodeId)id);
                    }
                    else
                    {
                        Tea2NodeId id = value;

                        list.Add((Tea2NodeId)id);
                    }
                }

                return list;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Returns the values of Properties children whose ID starts with G_, or null on failure.
        /// </summary>
        private static IList<string> GetProductTypeIds(XElement propertyGroup)
        {
            try
            {
                return GetListValues(propertyGroup, "G_");
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Collects the Value text of every Properties child whose ID starts with valueFilter,
        /// splits it on commas and drops empty parts. For example, ID R_1 with Value 7,,9 yields 7
        /// and 9, and no matching child yields an empty list. A matching child missing its ID or
        /// Value makes the whole call return null.
        /// </summary>
        private static IList<string> GetListValues(XElement propertyGroup, string valueFilter)
        {
            try
            {
                var nameSpace = propertyGroup.GetDefaultNamespace();
                var values = propertyGroup.Elements(nameSpace + "Properties")
                    .Where(p => p.Element(nameSpace + "ID").Value.StartsWith(valueFilter))
                    .Select(p => p.Element(nameSpace + "Value").Value.Split(new[] { ',' }))
                    .SelectMany(i => i)
                    .Where(i => !string.IsNullOrEmpty(i))
                    .ToList();
                return values;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                return null;
            }
        }

        /// <summary>
        /// Releases the managed and native resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Nothing is held except the matrix string, so disposal only stops the finalizer,
            // which itself just calls Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructs the instance.
        /// </summary>
        ~UserAdapter()
        {
            this.Dispose();
        }
    }
}
