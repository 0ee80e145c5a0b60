/*
 * Observable record tying a chassis identifier to a control unit, a part number and a description,
 * with an optional node identifier.
 */
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class ChargeabilityItem : ObservableObject
    {
        private ChassisId _chassisId;
        private string _ecu;
        private string _partNo;
        private string _description;

        public ChassisId ChassisId
        {
            get { return _chassisId; }
            set
            {
                // ChassisId's == compares series and number by value. An equal chassis identifier
                // in a new instance is not stored and raises nothing.
                if (_chassisId == value)
                {
                    return;
                }
                _chassisId = value;
                this.RaisePropertyChanged(() => this.ChassisId);
            }
        }

        public string Ecu
        {
            get
            {
                return _ecu;
            }
            set
            {
                if (_ecu == value)
                {
                    return;
                }
                _ecu = value;
                RaisePropertyChanged(() => this.Ecu);
            }
        }

        public string PartNo
        {
            get
            {
                return _partNo;
            }
            set
            {
                if (_partNo == value)
                {
                    return;
                }
                _partNo = value;
                this.RaisePropertyChanged(() => this.PartNo);
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                if (_description == value)
                {
                    return;
                }
                _description = value;
                this.RaisePropertyChanged(() => this.Description);
            }
        }

        /// <summary>
        /// Plain property that raises no change notification when set.
        /// </summary>
        public NodeId NodeId { get; set; }
    }
}
