using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Class to present update track
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = "Track")]
    public class Track
    {
        private string name;

        /// <summary>
        /// Name of update track
        /// </summary>
        [DataMember(Name = "Name", IsRequired = true, Order = 0)]
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        private List<UpdateMetadata> updates;

        /// <summary>
        /// List of updates in current track
        /// </summary>
        [DataMember(Name = "Updates", IsRequired = true, Order = 1)]
        public List<UpdateMetadata> Updates
        {
            get { return this.updates; }
            set { this.updates = value; }
        }

        private string version;

        /// <summary>
        /// Version of track
        /// </summary>
        [DataMember(Name = "Version", IsRequired = false, Order = 2)]
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        private Nullable<DateTime> lastUpdateDate;

        /// <summary>
        /// Last update date for track
        /// </summary>
        [DataMember(Name = "LastUpdateDate", IsRequired = false, Order = 3)]
        public Nullable<DateTime> LastUpdateDate
        {
            get
            {
                return this.lastUpdateDate;
            }
            set
            {
                this.lastUpdateDate = value;
            }
        }
    }
}
