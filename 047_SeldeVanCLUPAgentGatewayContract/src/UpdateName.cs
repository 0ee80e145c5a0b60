using System;
using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A UpdateName class represents an Update. 
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = "UpdateName")]
    public class UpdateName
    {

        private int id;

        /// <summary>
        /// The downstream identifier of the object.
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
        /// Update track name.
        /// </summary>
        [DataMember(Name = "TrackName", IsRequired = false, Order = 2)]
        public string TrackName
        {
            get { return this.trackName; }
            set { this.trackName = value; }
        }


        private long size;

        /// <summary>
        /// Size of the package.
        /// </summary>
        [DataMember(Name = "Size", IsRequired = false, Order = 3)]
        public long Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        private string description;

        /// <summary>
        /// Description of this object.
        /// </summary>
        [DataMember(Name = "Description", IsRequired = false, Order = 4)]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private bool isMainPackage;

        /// <summary>
        /// Identify whether this update is the main one for the track, i.e. the one the end user should keep
        /// when multiple updates in the track are split up into separate displays.
        /// </summary>
        [DataMember(Name = "IsMainPackage", IsRequired = false, Order = 5)]
        public bool IsMainPackage
        {
            get { return this.isMainPackage; }
            set { this.isMainPackage = value; }
        }

        private string versionId;

        /// <summary>
        /// Version Id
        /// </summary>
        [DataMember(Name = "VersionId", IsRequired = false, Order = 6)]
        public string VersionId
        {
            get { return this.versionId; }
            set { this.versionId = value; }
        }
    }

}
