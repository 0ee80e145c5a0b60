/*
 * Builds a user's authorization for one business area and then applies it to individual
 * parameters. GetAuthorization looks up the user's category through the authorization proxy. It
 * turns fixed action ids into flags and customer or product read levels. It also collects
 * per-parameter-code overrides from the category's group filters, resolving each group to
 * parameter codes through the product service. GetParameterAuthorization then takes that result
 * and computes each parameter's effective permission from three sources: the type-based level, the
 * general read-write flag and the per-code override. So GetAuthorization must run first to produce
 * the IUserAuthorization it consumes.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization.Exceptions;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization;

    /// <summary>
    /// Provides an abstraction layer of to the UI. Handles all business logic and provides cached data information.
    /// </summary>
    internal sealed class AuthorizationService : IAuthorizationService
    {
        /// <summary>
        /// Permission to read or write general parameters
        /// </summary>
        private const string GeneralReadWritePermissionActionId = "P_012";

        /// <summary>
        /// Permission to read customer parameters
        /// </summary>
        private const string CustomerReadPermissionActionId = "P_001";

        /// <summary>
        /// Permission to read and write customer parameters
        /// </summary>
        private const string CustomerReadWritePermissionActionId = "P_002";
        /// <summary>
        /// Read and read-write action ids for product parameters, combined by GetPermission in the
        /// same way as the customer pair above.
        /// </summary>
        private const string ProductReadPermissionActionId = "P_003";
        private const string ProductReadWritePermissionActionId = "P_004";
        /// <summary>
        /// Action ids for offline programming and for password handling; holding the admin id also
        /// makes RequiresPassword true.
        /// </summary>
        private const string OfflineModeWritePermissionActionId = "E_008";
        private const string PasswordUserPermissionActionId = "E_010";
        private const string PasswordAdminPermissionActionId = "E_011";

        /// <summary>
        /// Only factories are kept, so each GetAuthorization call creates its own user service,
        /// authorization proxy and product service proxy.
        /// </summary>
        private readonly IUserAuthorizationProxyFactory authorizationProxyFactory;
        private readonly IProductServiceProxyFactory productServiceProxyFactory;
        private readonly IUserServiceFactory userServiceFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationService" /> class.
        /// </summary>
        /// <param name="authorizationProxyFactory">The authorization proxy factory.</param>
        /// <param name="productServiceProxyFactory">The product service proxy factory.</param>
        /// <param name="userServiceFactory">The user service factory.</param>
        public AuthorizationService(IUserAuthorizationProxyFactory authorizationProxyFactory, IProductServiceProxyFactory productServiceProxyFactory, IUserServiceFactory userServiceFactory)
        {
            // Failing at construction keeps a missing dependency from surfacing later as a
            // NullReferenceException inside GetAuthorization.
            if (authorizationProxyFactory == null)
            {
                throw new ArgumentNullException("authorizationProxyFactory");
            }

            if (productServiceProxyFactory == null)
            {
                throw new ArgumentNullException("productServiceProxyFactory");
            }

            if (userServiceFactory == null)
            {
                throw new ArgumentNullException("userServiceFactory");
            }

            this.authorizationProxyFactory = authorizationProxyFactory;
            this.productServiceProxyFactory = productServiceProxyFactory;
            this.userServiceFactory = userServiceFactory;
        }

        /// <summary>
        /// Gets the authorization of the current user.
        /// </summary>
        /// <param name="businessArea">The business area.</param>
        /// <returns>
        /// The user authorization.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown if businessArea is null or empty.
        /// </exception>
        public IUserAuthorization GetAuthorization(string businessArea)
        {
            // An empty string is rejected with ArgumentNullException as well, not
            // ArgumentException.
            if (string.IsNullOrEmpty(businessArea))
            {
                throw new ArgumentNullException("businessArea");
            }

            IUserProfile user = this.userServiceFactory.Create().GetUserProfile();

            IUserAuthorizationProxy service = this.authorizationProxyFactory.Create();
            // The category found for this user and business area is the key for every later
            // IsAuthorized call and for the group filter lookup.
            var category = service.GetCategory(user.UserId, businessArea);

            // For each parameter type the read-write id takes precedence over the read id, and
            // holding neither gives Hide.
            var retval = new UserAuthorization()
            {
                UserId = user.UserId,
                HasGeneralReadWritePermission = service.IsAuthorized(category, GeneralReadWritePermissionActionId),
                CustomerParameterPermission = this.GetPermission(
                    service.IsAuthorized(category, CustomerReadPermissionActionId),
                    service.IsAuthorized(category, CustomerReadWritePermissionActionId)),
                ProductParameterPermission = this.GetPermission(
                    service.IsAuthorized(category, ProductReadPermissionActionId),
                    service.IsAuthorized(category, ProductReadWritePermissionActionId)),
                IsDeveloper = service.IsDevelopmentUser(user.UserId),
                IsDesign = service.IsDesignUser(user.UserId),
                IsPasswordAdmin = service.IsAuthorized(category, PasswordAdminPermissionActionId)
            };

            // Set after the initializer because it reads IsPasswordAdmin; a password admin
            // requires a password even without the user password action.
            retval.RequiresPassword = retval.IsPasswordAdmin || service.IsAuthorized(category, PasswordUserPermissionActionId);

            retval.CanProgramOffline = service.IsAuthorized(category, OfflineModeWritePermissionActionId);

            // Per-code overrides that GetParameterAuthorization later uses to narrow the
            // type-based permission.
            retval.ParameterPermissions = this.GetParameterPermissions(category, service);

            return retval;
        }

        /// <summary>
        /// Examples: (true, true) and (false, true) give ReadWrite, (true, false) gives Read,
        /// (false, false) gives Hide.
        /// </summary>
        private ParameterPermission GetPermission(bool canRead, bool canReadWrite)
        {
            if (canReadWrite)
            {
                return ParameterPermission.ReadWrite;
            }

            if (canRead)
            {
                return ParameterPermission.Read;
            }

            return ParameterPermission.Hide;
        }

        private IDictionary<string, ParameterPermission> GetParameterPermissions(string category, IUserAuthorizationProxy userAuthorizationProxy)
        {
            // Each returned group name is either a name starting with "P_" or a numeric filter id;
            // IsCorrectGroupFormat tells them apart.
            IEnumerable<GroupAuthorization> groups = userAuthorizationProxy.GetGroupFilters(category, "P_");

            Dictionary<string, ParameterPermission> dictionary = new Dictionary<string, ParameterPermission>();

            // The proxy is closed in the finally block so it is released even when a group has an
            // invalid format or a service call throws.
            IProductServiceProxy productService = this.productServiceProxyFactory.Create();
            try
            {
                foreach (GroupAuthorization group in groups)
                {
                    bool isFilterGroupStartingWithP;
                    // Stays -1 for "P_" groups, where it is not used; TryParse overwrites it for
                    // numeric groups.
                    int filtergroup = -1;
                    if (this.IsCorrectGroupFormat(group.Group, out isFilterGroupStartingWithP, ref filtergroup))
                    {
                        // "P_" groups are resolved by their name, numeric groups by the parsed
                        // Tea2 filter id.
                        foreach (string code in isFilterGroupStartingWithP ? productService.GetParametersInGroup(group.Group) : productService.GetParametersByTea2FilterId(filtergroup))
                        {
                            ParameterPermission permission = GetParameterPermission(group.Permission);

                            // A code listed in several groups keeps a single entry, merged through
                            // ResolvePermissionConflicts with the value already stored.
                            if (dictionary.ContainsKey(code))
                            {
                                permission = ResolvePermissionConflicts(permission, dictionary[code]);
                            }

                            dictionary[code] = permission;
                        }
                    }
                }
            }
            finally
            {
                productService.Close();
            }

            return dictionary;
        }

        /// <summary>
        /// Never returns false: "P_ABC" gives true with the flag set, "42" gives true with
        /// filtergroup 42, and "X1" throws InvalidGroupFormatException.
        /// </summary>
        private bool IsCorrectGroupFormat(string group, out bool isFilterGroupStartingWithP, ref int filtergroup)
        {
            isFilterGroupStartingWithP = group.StartsWith("P_", StringComparison.Ordinal);
            if (!isFilterGroupStartingWithP)
            {
                //If given input is not in P_ format then try to convert to Int32
                if (Int32.TryParse(group, out filtergroup))
                {
                    Tracer.TraceInformation("Filter group format information verified - OK", group);
                    return true;
                }
                else
                {
                    Tracer.TraceError("Filter group format information verified - NOK", group);
                    throw new InvalidGroupFormatException("Invalid filter group format found :" + group);
                }
            }
            else
            {
                Tracer.TraceInformation("Filter group format information verified - OK", group);
                return true;
            }
        }

        /// <summary>
        /// GroupPermission values outside these three cases map to Unknown, which
        /// ResolvePermissionConflicts treats as having no value.
        /// </summary>
        private ParameterPermission GetParameterPermission(GroupPermission permission)
        {
            switch (permission)
            {
                case GroupPermission.Hide:
                    return ParameterPermission.Hide;
                case GroupPermission.Read:
                    return ParameterPermission.Read;
                case GroupPermission.ReadWrite:
                    return ParameterPermission.ReadWrite;
                default:
                    return ParameterPermission.Unknown;
            }
        }

        /// <summary>
        /// Unknown loses to any known value, and between two known values the one with the lower
        /// underlying enum value wins. For example, (Unknown, Read) gives Read and (Read, Unknown)
        /// gives Read; two Unknowns give Unknown.
        /// </summary>
        internal ParameterPermission ResolvePermissionConflicts(ParameterPermission firstPermission, ParameterPermission secondPermission)
        {
            if (firstPermission == ParameterPermission.Unknown || (secondPermission != ParameterPermission.Unknown && firstPermission >= secondPermission))
            {
                return secondPermission;
            }

            return firstPermission;
        }

        /// <summary>
        /// Determines the user's authorization for each of the given parameters.
        /// </summary>
        /// <param name="userAuthorization">User permissions.</param>
        /// <param name="product">Product.</param>
        /// <param name="parameters">List of parameters.</param>
        /// <returns>List of parameter authorizations.</returns>
        public IEnumerable<IParameterAuthorization> GetParameterAuthorization(IUserAuthorization userAuthorization, IProduct product, IEnumerable<IParameter> parameters)
        {
            // Select is deferred, so permissions are computed each time the result is enumerated,
            // using the authorization and product values current at that time.
            return parameters.Select(parameter => GetParameterPermission(userAuthorization, parameter, product));
        }

        /// <summary>
        /// Gets the permissions of the given user for a specific parameter.
        /// </summary>
        /// <param name="authorization">Current user's authorization.</param>
        /// <param name="parameter">Parameter object.</param>
        /// <param name="product">Current product instance.</param>
        /// <returns>Parameter authorization object.</returns>
        private static IParameterAuthorization GetParameterPermission(IUserAuthorization authorization, IParameter parameter, IProduct product)
        {
            // Developers and design users are never product-restricted. For other users, a
            // divergent chassis id, any locked node or any node without physical data restricts
            // the parameter. This flag is independent of Permission.
            var parameterAuthorization = new ParameterAuthorization(parameter)
            {
                IsProductRestricted = !authorization.IsDeveloper && !authorization.IsDesign && (product.IsChassisIdDivergent || parameter.NodeValues.Any(n => n.Node.IsLocked) || parameter.NodeValues.Any(n => !n.Node.IsPhysicalDataAvailable))
            };

            // Parameter types other than Customer and Product start with neither read nor write,
            // and only the general permission can grant them access.
            bool readable = false;
            bool readWritable = false;

            switch (parameter.Type)
            {
                case ParameterType.Customer:
                    readWritable = authorization.CustomerParameterPermission == ParameterPermission.ReadWrite;
                    readable = readWritable || authorization.CustomerParameterPermission == ParameterPermission.Read;
                    break;
                case ParameterType.Product:
                    readWritable = authorization.ProductParameterPermission == ParameterPermission.ReadWrite;
                    readable = readWritable || authorization.ProductParameterPermission == ParameterPermission.Read;
                    break;
            }

            // The general read-write permission grants both read and write regardless of the
            // parameter type.
            readable |= authorization.HasGeneralReadWritePermission;

            readWritable |= authorization.HasGeneralReadWritePermission;

            // The per-code override can only narrow access: Read removes write, and Hide removes
            // both. A code absent from the dictionary returns Unknown and leaves access unchanged,
            // as ReadWrite does. For example, a customer ReadWrite user whose code is overridden
            // to Read ends with Read.
            switch (authorization.GetParameterPermission(parameter.Code))
            {
                case ParameterPermission.Read:
                    readWritable = false;
                    break;
                case ParameterPermission.Hide:
                    readWritable = false;
                    readable = false;
                    break;
                case ParameterPermission.Unknown:
                case ParameterPermission.ReadWrite:
                default:
                    break;
            }

            // Every path that sets readWritable also sets readable, and write is cleared whenever
            // read is, so this check reduces the two flags to one of three levels.
            if (readWritable && readable)
            {
                parameterAuthorization.Permission = ParameterPermission.ReadWrite;
            }
            else if (readable)
            {
                parameterAuthorization.Permission = ParameterPermission.Read;
            }
            else
            {
                parameterAuthorization.Permission = ParameterPermission.Hide;
            }

            return parameterAuthorization;
        }
    }
}
