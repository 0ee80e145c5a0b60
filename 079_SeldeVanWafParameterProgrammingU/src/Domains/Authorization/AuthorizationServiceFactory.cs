namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization
{
    using System;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserAuthorization;

    /// <summary>
    /// Generates new instances of <code>IAuthorizationService</code> instances.
    /// </summary>
    internal sealed class AuthorizationServiceFactory : IAuthorizationServiceFactory
    {
        /// <summary>
        /// Product service proxy factory.
        /// </summary>
        private readonly IProductServiceProxyFactory productServiceProxyFactory;

        /// <summary>
        /// User authorization proxy factory.
        /// </summary>
        private readonly IUserAuthorizationProxyFactory userAuthorizationProxyFactory;

        /// <summary>
        /// User service factory.
        /// </summary>
        private readonly IUserServiceFactory userServiceFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthorizationServiceFactory" /> class.
        /// </summary>
        /// <param name="productServiceProxyFactory">Product service proxy factory.</param>
        /// <param name="userAuthorizationProxyFactory">User authorization proxy factory.</param>
        /// <param name="userServiceFactory">User service factory.</param>
        public AuthorizationServiceFactory(IProductServiceProxyFactory productServiceProxyFactory, IUserAuthorizationProxyFactory userAuthorizationProxyFactory, IUserServiceFactory userServiceFactory)
        {
            if (productServiceProxyFactory == null)
            {
                throw new ArgumentNullException("productServiceProxyFactory");
            }

            if (userAuthorizationProxyFactory == null)
            {
                throw new ArgumentNullException("userAuthorizationProxyFactory");
            }

            if (userServiceFactory == null)
            {
                throw new ArgumentNullException("userServiceFactory");
            }

            this.productServiceProxyFactory = productServiceProxyFactory;
            this.userAuthorizationProxyFactory = userAuthorizationProxyFactory;
            this.userServiceFactory = userServiceFactory;
        }

        /// <summary>
        /// Creates a new instance of the <code>AuthorizationService</code> class.
        /// </summary>
        /// <returns>A new instance of the <code>IAuthorizationService</code> class.</returns>
        public IAuthorizationService Create()
        {
            return new AuthorizationService(this.userAuthorizationProxyFactory, this.productServiceProxyFactory, this.userServiceFactory);
        }
    }
}
