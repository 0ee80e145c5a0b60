/*
 * Copies a service lock status into a domain object and derives two flags from it. Locked is true
 * for every lock state except Unlocked. IsRemote is true only when the caller type matches the
 * remote caller constant ignoring case, so a blank or whitespace caller type gives false.
 */
using System;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class LockStatus
    {
        private const string RemoteToolCallerType = "Remote Tool";

        public LockStatus(global::SeldeVan.Waf.ProductService.Services.LockStatus lockStatus)
        {
            ClientId = lockStatus.ClientId;
            Date = lockStatus.Date;
            Locked = lockStatus.LockState != LockType.Unlocked;
            PartnerId = lockStatus.PartnerId;
            PartnerName = lockStatus.PartnerName;
            UserId = lockStatus.UserId;
            LockState = (NodeLockStatusEnum)(int)lockStatus.LockState; // Unlocked, Ordered, Delivered, Confirmed: None, Ordered, Delivered, Confirmed
            OperationType = Enum.TryParse(lockStatus.OperationType.ToString(), out OperationTypeEnum operationType) ? operationType : (OperationTypeEnum?)null;
            Caller = lockStatus.Caller;
            OperationId = lockStatus.OperationId;
            JobId = lockStatus.JobId;
            IsRemote = !string.IsNullOrWhiteSpace(lockStatus.CallerType) && string.Compare(lockStatus.CallerType, RemoteToolCallerType, StringComparison.InvariantCultureIgnoreCase) == 0;
        }

        public string ClientId { get; private set; }

        public DateTime Date { get; private set; }

        /// <summary>
        /// Has a public setter, so it can change after construction independently of LockState,
        /// which keeps the original service state.
        /// </summary>
        public bool Locked { get; set; }

        public string PartnerId { get; private set; }

        public string PartnerName { get; private set; }

        public string UserId { get; private set; }

        public bool IsRemote { get; private set; }

        public string JobId { get; private set; }

        public string Caller { get; private set; }

        public string OperationId { get; private set; }

        public NodeLockStatusEnum LockState { get; private set; }

        public OperationTypeEnum? OperationType { get; private set; }
    }
}
