/*
 * Holds a campaign order chosen from a list of available campaigns and exposes it through
 * IOrderable with the fixed Campaign operation. The selected campaign supplies everything else:
 * its id and optional kit number become the operation parameters, and its nodes become the order's
 * nodes. With no campaign selected the order is unfilled, has no parameters and no nodes.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class OrderCampaign : ObservableObject, IOrderable
    {
        private ObservableCollection<Campaign> _availableCampaigns;
        private Campaign _campaign;

        public string JobId { get; set; }

        public Operation Operation
        {
            get { return Operation.Campaign; }
        }

        /// <summary>
        /// Campaign.Id is always sent as CampaignSCCNo. KitNo is added only when the campaign has a
        /// non-empty kit number, so a campaign without one yields a one-entry list.
        /// </summary>
        public List<KeyValuePair<OperationParameter, string>> OperationParameters
        {
            get
            {
                if (Campaign == null)
                {
                    return new List<KeyValuePair<OperationParameter, string>>();
                }

                var operationParameters = new List<KeyValuePair<OperationParameter, string>>
                                              {
                                                  new KeyValuePair<OperationParameter, string>( OperationParameter.CampaignSCCNo, Campaign.Id),
                                              };

                if (!string.IsNullOrEmpty(Campaign.KitNo))
                {
                    operationParameters.Add(new KeyValuePair<OperationParameter, string>(
                                                OperationParameter.KitNo, Campaign.KitNo));
                }

                return operationParameters;
            }
        }

        public ObservableCollection<Node> Nodes
        {
            // Returns a new copy of the campaign's nodes on every read, or null when nothing is
            // selected; changes to the returned collection do not reach the campaign.
            get { return Campaign != null ? new ObservableCollection<Node>(Campaign.Nodes) : null; }
        }

        public Campaign Campaign
        {
            get
            {
                return _campaign;
            }
            set
            {
                if (_campaign == value)
                {
                    return;
                }

                _campaign = value;
                RaisePropertyChanged(() => Campaign);
            }
        }

        public ObservableCollection<Campaign> AvailableCampaigns
        {
            get
            {
                return _availableCampaigns;
            }
            set
            {
                if (_availableCampaigns == value)
                {
                    return;
                }

                _availableCampaigns = value;
                RaisePropertyChanged(() => AvailableCampaigns);
            }
        }

        /// <summary>
        /// IsFilled is checked first, so a null Campaign returns false before IsLocked is read. A
        /// locked campaign is filled but not valid.
        /// </summary>
        public bool IsValid()
        {
            return IsFilled() && !Campaign.IsLocked;
        }

        public bool IsFilled()
        {
            return Campaign != null;
        }

        /// <summary>
        /// The available list is emptied in place rather than replaced, so bindings to the same
        /// collection instance see the items removed.
        /// </summary>
        public void Clear()
        {
            Campaign = null;
            JobId = null;

            if (AvailableCampaigns != null)
            {
                AvailableCampaigns.Clear();
            }
        }
    }
}
