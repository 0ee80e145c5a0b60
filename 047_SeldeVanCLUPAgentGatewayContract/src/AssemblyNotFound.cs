using System.Runtime.Serialization;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// AssemblyNotFound fault
    /// </summary>
    [DataContract(Namespace = Constants.Namespace, Name = "AssemblyNotFound")]
    public class AssemblyNotFound
    {
        private string message;

        /// <summary>
        /// Messag text for AssemblyNotFound fault
        /// </summary>
        [DataMember(Name = "Message", IsRequired = false, Order = 0)]
        public string Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        private string assemblyName;

        /// <summary>
        /// Assembly name for AssemblyNotFound contract
        /// </summary>
        [DataMember(Name = "AssemblyName", IsRequired = false, Order = 1)]
        public string AssemblyName
        {
            get { return this.assemblyName; }
            set { this.assemblyName = value; }
        }
    }
}
