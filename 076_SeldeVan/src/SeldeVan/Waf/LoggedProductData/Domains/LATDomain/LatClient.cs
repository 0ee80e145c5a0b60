/*
 * Client record whose id, TTName and TTVersion are fixed once by the constructor; the private
 * setters stop them being changed afterwards.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    /// <summary>
    /// This Class defines a LatClient class 
    /// </summary>
    public class LatClient
    {        
        //Public Properties
        public string ClientId { get; private set; }                
        public string TTName { get; private set; }
        public string TTVersion { get; private set; }

        /// <summary>
        /// Two parameters have the same names as their properties, so the this. qualifier makes
        /// those assignments reach the properties.
        /// </summary>
        public LatClient(string clientId, string TTName, string TTVersion)
        {
            this.ClientId = clientId;
            this.TTName = TTName;
            this.TTVersion = TTVersion;
        }
    }
}
