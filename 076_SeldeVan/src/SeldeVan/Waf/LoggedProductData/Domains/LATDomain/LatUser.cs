namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
    /// <summary>
    /// This Class defuines a LatUser class 
    /// </summary>
    public class LatUser
    {
        //Public Properties
        public string UserId { get; private set; }
        public string UserType { get; private set; }        

        public LatUser(string userId, string userType)
        {
            this.UserId = userId;
            this.UserType = userType;           
        }
    }
}
