namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provide error codes for this service.
    /// When adding a code, you have to change the Solution - where the code is used and the Application - where the description is specified.
    /// </summary>
    public class Unknown : BaseErrorCode
    {
        public Unknown()
        {
            Code = 105;
            Description = "Unknown error";
            Source = "SecurityService";
        }
    }
}
