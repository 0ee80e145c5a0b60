using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    [DataContract(Namespace = "http://SeldeVan.example/Baf/SessionDataService")]
    public class SessionStateChanged
    {
        #region Fields

        [DataMember]
        public string CacheName;

        [DataMember]
        public string Key;

        /// <summary>
        /// Generic value that stores the value to be added/modified in the session
        /// </summary>
        [DataMember]
        public System.Object Value;

        #endregion

    }
}
