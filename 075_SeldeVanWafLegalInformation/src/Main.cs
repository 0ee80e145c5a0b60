/*
 * Builds the WPF user controls for the legal-information feature. Each public entry point builds a
 * fresh view presenter through Policy Injection and reads what it needs from it. Start yields one
 * ContractView per applicable contract, followed by an NAWarningView when that warning applies.
 * GetContractsView yields a ContractListView, or shows an informative dialog and returns null when
 * there are no contract keys. ContractsExist only checks the key count. No presenter is kept
 * between calls, so every call rebuilds the whole chain; the user contract factory is the only
 * instance state.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace SeldeVan.Waf.LegalInformation
{
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.LegalInformation.Domains.Authorization;
    using SeldeVan.Waf.LegalInformation.Domains.Contracts;
    using SeldeVan.Waf.LegalInformation.Domains.User;
    using SeldeVan.Waf.LegalInformation.Presenters;
    using SeldeVan.Waf.LegalInformation.Proxies;
    using SeldeVan.Waf.LegalInformation.Views;
    public class Main
    {
        /// <summary>
        /// Used only by Start, to create one UserContract record per applicable contract.
        /// </summary>
        private UserContractFactory userContractFactory;

        public Main()
        {
            this.userContractFactory = new UserContractFactory();
        }

        /// <summary>
        /// Lets a caller supply the factory; it is not checked here, so a null factory fails only
        /// inside Start, and only when contracts apply.
        /// </summary>
        public Main(UserContractFactory userContractFactory)
        {
            this.userContractFactory = userContractFactory;
        }

        /// <summary>
        /// The returned list holds contract views in ApplicableContracts order, then at most one
        /// warning view last; it is empty when nothing applies. Presenter exceptions propagate, but
        /// the finally block still traces the list built so far.
        /// </summary>
        public List<UserControl> Start()
        {
            Tracer.TraceVerboseEntered();
            List<UserControl> viewList = new List<UserControl>();

            try
            {
                // Passes true so the presenter loads contracts; the other two entry points pass
                // false and use only AllContractKeys.
                IViewPresenter viewPresenter = InitializeViewPresenter(true);
                // User id and version are read once and shared by every UserContract made in the
                // loop below.
                string userId = viewPresenter.CurrentUserId;
                string currentVersion = viewPresenter.CurrentVersion;

                if (viewPresenter.IsContractsApplicable)
                {
                    foreach (Contract contract in viewPresenter.ApplicableContracts)
                    {
                        // With two applicable contracts, two records are made with the same user
                        // id and version but each contract's own code.
                        UserContract userContract = this.userContractFactory.CreateUserContract(userId, contract.ContractBusinessArea.ContractCode, currentVersion);
                        IContractPresenter contractPresenter = InitializeContractPresenter(contract, userContract);
                        viewList.Add(new ContractView(contractPresenter, false));
                    }
                }

                if (viewPresenter.IsWarningApplicable)
                {
                    WarningType warningType = viewPresenter.ApplicableWarningType;
                    // Only NAWarning maps to a view; any other warning type adds nothing.
                    switch (warningType)
                    {
                        case WarningType.NAWarning:
                            viewList.Add(new NAWarningView());
                            break;
                        default:
                            break;
                    }
                }

                return viewList;
            }
            finally
            {
                Tracer.TraceVerboseLeaving(viewList);
            }
        }

        /// <summary>
        /// Callers must handle a null result, which comes back after the "no contracts" dialog has
        /// been shown and closed.
        /// </summary>
        public UserControl GetContractsView()
        {
            Tracer.TraceVerboseEntered();
            UserControl view = null;

            try
            {
                IViewPresenter viewPresenter = InitializeViewPresenter(false);

                if (viewPresenter.AllContractKeys.Count > 0)
                {
                    IContractListPresenter contractListPresenter = InitializeContractListPresenter(viewPresenter.AllContractKeys, viewPresenter.AuthorizedUser);
                    view = new ContractListView(contractListPresenter);
                }
                else
                {
                    // Empty title; the message text is looked up by key, with "No Contracts" as
                    // the fallback.
                    Waf.Ui.Common.UserMessageDialog.Show(SeldeVan.Baf.Utility.Interfaces.UserMessage.UserMessageType.Informative, "", Common.TextHelper.GetMessageValueByKey("NoContractsMessageText", "No Contracts"), Waf.Ui.Common.Entities.UserMessage.ButtonDefinition.Close);
                }

                return view;
            }
            finally
            {
                Tracer.TraceVerboseLeaving(view);
            }
        }

        /// <summary>
        /// Each read builds the full presenter chain and is equivalent to AllContractKeys.Count
        /// &gt; 0, so the property is not cheap.
        /// </summary>
        public bool ContractsExist
        {
            get
            {
                IViewPresenter viewPresenter = InitializeViewPresenter(false);

                if (viewPresenter.AllContractKeys.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// PolicyInjection.Create returns the interface wrapping a new concrete instance, passing
        /// the trailing arguments to its constructor. The order matters: the service factory feeds
        /// the user manager, which feeds the authorization manager, and all of them feed the
        /// presenter.
        /// </summary>
        private static IViewPresenter InitializeViewPresenter(bool loadContracts)
        {
            IServiceFactory serviceProxy = PolicyInjection.Create<ServiceFactory, IServiceFactory>();
            IUserManager userManager = PolicyInjection.Create<UserManager, IUserManager>(serviceProxy);
            IAuthorizationManager authorizationManager = PolicyInjection.Create<AuthorizationManager, IAuthorizationManager>(userManager);
            IContractManager contractManager = PolicyInjection.Create<ContractManager, IContractManager>();
            IViewPresenter viewPresenter = PolicyInjection.Create<ViewPresenter, IViewPresenter>(authorizationManager, userManager, contractManager, loadContracts);
            return viewPresenter;
        }

        /// <summary>
        /// Creates its own service factory and user manager, separate from those built for the view
        /// presenter.
        /// </summary>
        private static IContractPresenter InitializeContractPresenter(Contract contract, UserContract userContract)
        {
            IServiceFactory serviceProxy = PolicyInjection.Create<ServiceFactory, IServiceFactory>();
            IUserManager userManager = PolicyInjection.Create<UserManager, IUserManager>(serviceProxy);
            IContractPresenter contractPresenter = PolicyInjection.Create<ContractPresenter, IContractPresenter>(contract, userManager, userContract);
            return contractPresenter;
        }

        private static IContractListPresenter InitializeContractListPresenter(List<Common.ContractKey> contractKeys, Common.AuthorizedUser authorizedUser)
        {
            IContractManager contractManager = PolicyInjection.Create<ContractManager, IContractManager>();
            IContractListPresenter contractListPresenter = PolicyInjection.Create<ContractListPresenter, IContractListPresenter>(contractKeys, contractManager, authorizedUser);
            return contractListPresenter;
        }
    }
}
