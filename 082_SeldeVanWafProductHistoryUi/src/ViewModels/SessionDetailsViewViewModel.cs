using System;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Ui.Common.Attributes;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    /// <summary>
    /// This view model provides properties for the session details view.
    /// </summary>
    internal class SessionDetailsViewViewModel : NotifyPropertyChanged
    {
        private ProductSession productSession;
        private UserInfo userInfo;
        private ClientInfo clientInfo;

        private readonly ISessionInfoRepository sessionInfoRepository;

        public ProductSession ProductSession
        {
            get { return productSession; }
            set
            {
                productSession = value;
                RaisePropertyChanged(nameof(ProductSession));
            }
        }

        public UserInfo UserInfo
        {
            get { return userInfo; }
            set
            {
                userInfo = value;
                RaisePropertyChanged(nameof(UserInfo));
            }
        }

        public ClientInfo ClientInfo
        {
            get { return clientInfo; }
            set
            {
                clientInfo = value;
                RaisePropertyChanged(nameof(ClientInfo));
            }
        }

        /// <summary>
        /// Gets the user's name.
        /// </summary>
        [DependsOnProperty(nameof(UserInfo))]
        public string UserName => UserInfo.UserName;

        /// <summary>
        /// Gets the user's dealer name.
        /// </summary>
        [DependsOnProperty(nameof(UserInfo))]
        public string DealerName => UserInfo.PartnerName;

        /// <summary>
        /// Gets the user's id.
        /// </summary>
        [DependsOnProperty(nameof(UserInfo))]
        public string UserId => UserInfo.UserId;

        /// <summary>
        /// Gets the user's partner id.
        /// </summary>
        [DependsOnProperty(nameof(UserInfo))]
        public string PartnerId => UserInfo.PartnerId;

        /// <summary>
        /// Gets the ClientId.
        /// </summary>
        [DependsOnProperty(nameof(ClientInfo))]
        public string ClientId => ClientInfo.ClientId;

        /// <summary>
        /// Gets the Work Order Number.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public string WorkOrderNumber => ProductSession.WorkOrderNo;

        /// <summary>
        /// Gets the VCI Information.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public string VciInformation => ProductSession.CommunicationUnit;
        
        /// <summary>
        /// Gets the Creation Date.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public DateTime? CreationDate => ProductSession.CreatedDate;

        /// <summary>
        /// Gets the Last Changed Date.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public DateTime? LastChangedDate => ProductSession.ChangedDate;

        /// <summary>
        /// Gets the session type.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public string SessionType
        {
            get
            {
                switch (ProductSession.SessionType)
                {
                    case SessionTypes.Automatic:
                        return UiTexts.strSessionTypeAutomatic;
                    case SessionTypes.ManualWithChassis:
                        return UiTexts.strSessionTypeManualWithChassisId;
                    case SessionTypes.ManualWithModelName:
                        return UiTexts.strSessionTypeManualWithModelName;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gets the source.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public string Source => ProductSession.SessionSource;

        /// <summary>
        /// Gets the ProductSessionLogId.
        /// </summary>
        [DependsOnProperty(nameof(ProductSession))]
        public string ProductSessionLogId => ProductSession.ProductSessionLogId;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public SessionDetailsViewViewModel(ISessionInfoRepository sessionInfoRepository, ProductSession productSession)
        {
            this.sessionInfoRepository = sessionInfoRepository;
            ProductSession = productSession;
            LoadChildren();
        }

        protected void LoadChildren()
        {
            UserInfo = sessionInfoRepository.GetUserInfo(productSession.SessionId);
            ClientInfo = sessionInfoRepository.GetClientInfo(productSession.SessionId);
        }
    }
}
