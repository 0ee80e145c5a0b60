using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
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
            Binding binding = CreateBinding(Settings.Default.UserDataServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IUserDataService>(binding);
        }

        /// <summary>
        ///     Creates the <see cref="IService{TContract}" /> for the partner service.
        /// </summary>
        /// <returns>The <see cref="IService{TContract}" /> for the partner service.</returns>
        private IService<SybeNiaWcfServiceLibrary.IPartnerDataService> CreatePartnerDataService()
        {
            Binding binding = CreateBinding(Settings.Default.PartnerDataServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(binding);
        }

        /// <summary>
        ///     Creates the <see cref="IService{TContract}" /> for the client service.
        /// </summary>
        /// <returns>The <see cref="IService{TContract}" /> for the client service.</returns>
        private IService<SybeNiaWcfServiceLibrary.IClientService> CreateClientService()
        {
            Binding binding = CreateBinding(Settings.Default.ClientServiceBindingConfigurationName);

            return new Service<SybeNiaWcfServiceLibrary.IClientService>(binding);
        }

        /// <summary>
        ///     Named pipes with the named binding configuration, or netTcp where the setting moves the named-pipe services there.
        /// </summary>
        private static Binding CreateBinding(string configurationName)
        {
            if (string.Equals(Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None);
            }

            return new NetNamedPipeBinding(configurationName);
        }

        #endregion
    }
}
