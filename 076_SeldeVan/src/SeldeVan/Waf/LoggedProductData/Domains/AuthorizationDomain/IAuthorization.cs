using SeldeVan.Baf.Utility;

namespace SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain
{
    public interface IAuthorizationMembers
    {

        /// <summary>
        /// Business ara
        /// </summary>
        string BusinessArea { get; set; }

        /// <summary>
        /// The User Id 
        /// </summary>
        string UserId { get; set; }

        Tasks taskType { get; set; }


        /// <summary>
        /// Authorization YES / NO
        /// </summary>
        bool Execute();

    }

    public enum Tasks
    {
        ReadoutAutomaticData,
        ReadoutManualData
    } 

}
