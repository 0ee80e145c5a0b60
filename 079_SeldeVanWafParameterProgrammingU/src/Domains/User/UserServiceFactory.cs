/*
 * Creates UserService instances that share the two proxy factories given here. Both factories are
 * checked for null once at construction, so every service passes its own constructor checks. Each
 * service then opens and closes its own proxies per query. This constructor takes the security
 * factory first, the reverse of the UserService constructor.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.SecurityService;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.User
{
    class UserServiceFactory : IUserServiceFactory
    {
        private readonly IUserServiceProxyFactory userServiceProxyFactory;
        private readonly ISecurityServiceProxyFactory securityServiceProxyFactory;

        public UserServiceFactory(ISecurityServiceProxyFactory securityServiceProxyFactory, IUserServiceProxyFactory userServiceProxyFactory)
        {
            if (securityServiceProxyFactory == null)
            {
                throw new ArgumentNullException(nameof(securityServiceProxyFactory));
            }
            if (userServiceProxyFactory == null)
            {
                throw new ArgumentNullException(nameof(userServiceProxyFactory));
            }

            this.userServiceProxyFactory = userServiceProxyFactory;
            this.securityServiceProxyFactory = securityServiceProxyFactory;
        }


        /// <summary>
        /// A new service is returned on each call with nothing cached. UserService holds only the
        /// two shared factories, so these instances differ in identity alone.
        /// </summary>
        public IUserService Create()
        {
            return new UserService(userServiceProxyFactory, securityServiceProxyFactory);
        }
    }
}
