/*
 * Defines the result codes and the result object that ApplyPatch returns instead of throwing,
 * which pairs a ResultCode with an optional message.
 */
namespace SeldeVan.Waf.ApciDbUpdate.ApciPlus
{
    /// <summary>
    /// Every value is explicit, so each code keeps its number even if members are reordered. The
    /// codes fall into bands by hundreds, and ApplyPatch produces only Success, UnknownError and
    /// codes from 100 to 199.
    /// </summary>
    public enum ResultCode
    {
        Success = 0,
        UnknownError = 1,
        GeneralError = 2,
        LoggedOutException = 100,
        LoggedInException = 101,
        DataUpdatePackageException = 102,
        InvalidOperationException = 103,
        DecryptionException = 104,
        SignedMessageVerificationException = 105,
        DataSourceUpdateException = 106,
        DecompressException = 107,
        DeserializationException = 108,
        DataUpdateCanceled = 199,
        LoginError = 200,
        InvalidDatabaseVersion = 201,
        InvalidDatasource = 202,
        UpdateRequestError = 300,
        UpdateRequestParseError = 301,
        WelvolioCommunicationError = 400,
        FidoCommunicationError = 401,
        NamsCommunicationError = 402,
        FileNotFound = 500,
        DownloadFailed = 501,
        DownloadTimeout = 502,
        InvalidFile = 503,
        DownloadRepositoryFailure = 504,
        FileDownloadFailure = 505,
        FileReadFailure = 506,
        ApciUnsupportedDb = 600,
        CommunicationError = 601,
        DataError = 602,
        DefaultError = 603,
        UnsupportedCallerVersion = 604
    };

    public class ResultDetail
    {
        public string Message { get; set; }
        public ResultCode Code { get; set; }

        public ResultDetail()
        {
            // A new default result starts as Success with an empty message, not a null one.
            Code = ResultCode.Success;
            Message = string.Empty;
        }

        public ResultDetail(ResultCode code)
        {
            Code = code;
            Message = string.Empty;
        }

        public ResultDetail(ResultCode code, string message)
        {
            Code = code;
            Message = message;
        }

        public override string ToString()
        {
            // A null or empty message prints only the code name. Otherwise code and message are
            // joined: code DecryptionException with message "bad key" gives "DecryptionException:
            // bad key".
            if(string.IsNullOrEmpty(Message))
            {
                return Code.ToString();
            }
            else
            {
                return string.Format("{0}: {1}", Code, Message);
            }
        }
    }
}
