namespace SeldeVan.Baf.SessionDataService.DataContracts
{
    /// <summary>
    /// Provide error codes for this service.
    /// When adding a code, you have to change the Solution - where the code is used and the Application - where the description is specified.
    /// </summary>
    public class ParametersNotProvidedExpired : BaseErrorCode
        {
            public ParametersNotProvidedExpired()
            {
                Code = 100;
                Description = "The Session Key or CacheName is not provided in request";
                Source = "SessionDataService";
            }
        }
}
