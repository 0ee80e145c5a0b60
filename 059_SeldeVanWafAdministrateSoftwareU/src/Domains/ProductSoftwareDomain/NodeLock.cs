/*
 * Observable description of a lock held on a control unit. It records the unit, chassis, partner,
 * date, user, client, caller and operation id, plus a lock state and an optional operation type.
 * Every setter compares before assigning and notifies only on change. Node.Lock holds an instance,
 * and its mere presence is what makes a node count as locked.
 */
using System;
using System.Linq.Expressions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class NodeLock : ObservableObject
    {
		private string _ecu;
		private ChassisId _chassisId;
		private string _partnerId;
		private string _partnerName;
		/// <summary>
		/// Holds DateTime.MinValue until Date is set.
		/// </summary>
		private DateTime _date;
		private string _userId;
		private string _clientId;
		private string _caller;
		private string _operationId;
	    /// <summary>
	    /// Starts at the enum's zero value until LockState is assigned.
	    /// </summary>
	    private NodeLockStatusEnum _lockState;
	    /// <summary>
	    /// Null means no operation type is set. The setter's lifted == treats two nulls as equal,
	    /// and null against a value as unequal.
	    /// </summary>
	    private Operation? _operationType;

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
		public ChassisId ChassisId
		{
			get
			{
				return _chassisId;
			}
			set
			{
			    // ChassisId's == compares series and number by value, so an equal identifier in a
			    // new instance is not stored.
			    if (_chassisId == value)
			    {
			        return;
			    }
			    _chassisId = value;
			    this.RaisePropertyChanged(() => this.ChassisId);
			}
		}
		public string PartnerId
		{
			get
			{
				return _partnerId;
			}
			set
			{
			    if (_partnerId == value)
			    {
			        return;
			    }
			    _partnerId = value;
			    this.RaisePropertyChanged(() => this.PartnerId);
			}
		}
		public string PartnerName
		{
			get
			{
				return _partnerName;
			}
			set
			{
			    if (_partnerName == value)
			    {
			        return;
			    }
			    _partnerName = value;
			    this.RaisePropertyChanged(() => this.PartnerName);
			}
		}
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
			    // DateTime equality compares ticks only, so the same ticks with a different
			    // DateTimeKind count as unchanged and are not stored.
			    if (_date == value)
			    {
			        return;
			    }
			    _date = value;
			    this.RaisePropertyChanged(() => this.Date);
			}
		}
		public string UserId
		{
			get
			{
				return _userId;
			}
			set
			{
			    if (_userId == value)
			    {
			        return;
			    }
			    _userId = value;
			    this.RaisePropertyChanged(() => this.UserId);
			}
		}
		public string ClientId
		{
			get
			{
				return _clientId;
			}
			set
			{
			    if (_clientId == value)
			    {
			        return;
			    }
			    _clientId = value;
			    this.RaisePropertyChanged(() => this.ClientId);
			}
		}
		public string Caller
		{
			get
			{
				return _caller;
			}
			set
			{
			    if (_caller == value)
			    {
			        return;
			    }
			    _caller = value;
			    this.RaisePropertyChanged(() => this.Caller);
			}
		}
		public string OperationId
		{
			get
			{
				return _operationId;
			}
			set
			{
			    if (_operationId == value)
			    {
			        return;
			    }
			    _operationId = value;
			    this.RaisePropertyChanged(() => this.OperationId);
			}
		}

	    public NodeLockStatusEnum LockState
	    {
	        get
	        {
	            return _lockState;
	        }
            set
            {
                if (_lockState == value)
                {
                    return;
                }
                _lockState = value;
                this.RaisePropertyChanged(() => this.LockState);
            }
	    }

        public Operation? OperationType
        {
            get
            {
                return _operationType;
            }
            set
            {
                if (_operationType == value)
                {
                    return;
                }
                _operationType = value;
                this.RaisePropertyChanged(() => this.OperationType);
            }
        }
    }
}
