using System;
using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Update metadata class to present one spesific update
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = "UpdateMetadata")]
    public class UpdateMetadata
    {
        private int id;

        /// <summary>
        /// Downstream identifier of update
        /// </summary>
        [DataMember(Name = "Id", IsRequired = false, Order = 0)]
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string name;

        /// <summary>
        /// Name identifying for and external ID. Unique identifier for SF package.
        /// </summary>
        [DataMember(Name = "Name", IsRequired = false, Order = 1)]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private string trackName;

        /// <summary>
        /// Update track name
        /// </summary>
        [DataMember(Name = "TrackName", IsRequired = false, Order = 2)]
        public string TrackName
        {
            get { return this.trackName; }
            set { this.trackName = value; }
        }

        private long size;

        /// <summary>
        /// Size of update
        /// </summary>
        [DataMember(Name = "Size", IsRequired = false, Order = 3)]
        public long Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        private string description;

        /// <summary>
        /// Description of update
        /// </summary>
        [DataMember(Name = "Description", IsRequired = false, Order = 4)]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private int orderWithinTrack;

        /// <summary>
        /// Position of the update within the track. Updates installed lowest number first.
        /// Updates without position installed last.
        /// </summary>
        [DataMember(Name = "OrderWithinTrack", IsRequired = false, Order = 5)]
        public int OrderWithinTrack
        {
            get { return this.orderWithinTrack; }
            set { this.orderWithinTrack = value; }
        }

        private bool isMainPackage;

        /// <summary>
        /// Identify whether this update is the main one for the track, i.e. the one the end user should keep
        /// when multiple updates in the track are split up into separate displays.
        /// </summary>
        [DataMember(Name = "IsMainPackage", IsRequired = false, Order = 6)]
        public bool IsMainPackage
        {
            get { return this.isMainPackage; }
            set { this.isMainPackage = value; }
        }

        private bool isSelectedByDefault;

        /// <summary>
        /// Flag wheter our update is set selected by default
        /// </summary>
        [DataMember(Name = "IsSelectedByDefault", IsRequired = false, Order = 7)]
        public bool IsSelectedByDefault
        {
            get { return this.isSelectedByDefault; }
            set { this.isSelectedByDefault = value; }
        }

        private bool isActivationPending;

        /// <summary>
        /// Flag whether update is activation pending
        /// </summary>
        [DataMember(Name = "IsActivationPending", IsRequired = false, Order = 8)]
        public bool IsActivationPending
        {
            get { return this.isActivationPending; }
            set { this.isActivationPending = value; }

        }

        private Nullable<DateTime> releaseDate;

        /// <summary>
        /// Date when the update was released to end users.
        /// </summary>
        [DataMember(Name = "ReleaseDate", IsRequired = false, Order = 9)]
        public Nullable<DateTime> ReleaseDate
        {
            get { return this.releaseDate; }
            set { this.releaseDate = value; }
        }

        private bool isCumulative;

        /// <summary>
        /// Flag wheter the update is cumulative
        /// </summary>
        [DataMember(Name = "IsCumulative", IsRequired = false, Order = 10)]
        public bool IsCumulative
        {
            get { return this.isCumulative; }
            set { this.isCumulative = value; }
        }

        private bool isFeatureTrack;

        /// <summary>
        /// Flag wheter the update is feature track or not
        /// </summary>
        [DataMember(Name = "IsFeatureTrack", IsRequired = false, Order = 11)]
        public bool IsFeatureTrack
        {
            get { return this.isFeatureTrack; }
            set { this.isFeatureTrack = value; }
        }

        private bool activateUsingAgentAccount;

        /// <summary>
        /// Flag wheter the update can be activated using agent account
        /// </summary>
        [DataMember(Name = "ActivateUsingAgentAccount", IsRequired = false, Order = 12)]
        public bool ActivateUsingAgentAccount
        {
            get { return this.activateUsingAgentAccount; }
            set { this.activateUsingAgentAccount = value; }
        }
    }
}
