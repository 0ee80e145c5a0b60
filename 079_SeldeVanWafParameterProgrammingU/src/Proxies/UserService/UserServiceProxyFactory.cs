using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.Properties;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.UserService
{
    /// <summary>
    ///     Represents a factory for the <see cref="IUserServiceProxy" />.
    /// </summary>
    internal class UserServiceProxyFactory : IUserServiceProxyFactory
    {
        #region Implementation of IUserServiceProxyFactory

        /// <inheritdoc />
        public IUserServiceProxy Create()
        {
            return new UserServiceProxy(
                CreateUserDataService(),
                CreatePartnerDataService(),
                CreateClientService());
        }

        /// <summary>
        ///     Creates the <see cref="IService{TContract}" /> for the user service.
        /// </summary>
        /// <returns>The <see cref="IService{TContract}" /> for the user service.</returns>
        private IService<SybeNiaWcfServiceLibrary.IUserDataService> CreateUserDataService()
        {
            NetNamedPipeBinding binding =
                new NetNamedPipeBinding(Settings.Default.UserDataServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IUserDataService>(binding);
        }

        /// <summary>
        ///     Creates the <see cref="IService{TContract}" /> for the partner service.
        /// </summary>
        /// <returns>The <see cref="IService{TContract}" /> for the partner service.</returns>
        private IService<SybeNiaWcfServiceLibrary.IPartnerDataService> CreatePartnerDataService()
        {
            NetNamedPipeBinding binding =
                new NetNamedPipeBinding(Settings.Default.PartnerDataServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(binding);
        }

        /// <summary>
        ///     Creates the <see cref="IService{TContract}" /> for the client service.
        /// </summary>
        /// <returns>The <see cref="IService{TContract}" /> for the client service.</returns>
        private IService<SybeNiaWcfServiceLibrary.IClientService> CreateClientService()
        {
            NetNamedPipeBinding binding =
                new NetNamedPipeBinding(Settings.Default.ClientServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IClientService>(binding);
        }

        #endregion
    }
}
