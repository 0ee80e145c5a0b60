using System;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Converters
{
    internal static class DownloadErrorConverter
    {
        /// <summary>
        /// Converts the error of the central system request to a download error; the central system fault codes
        /// (600-604) are kept as <see cref="CentralSystemFaults"/>.
        /// </summary>
        public static DownloadError ConvertFromCentralSystemsError(CentralSystemsError centralSystemsError)
        {
            if (centralSystemsError == null)
            {
                return null;
            }

            return new DownloadError
            {
                Code = centralSystemsError.Code,
                Message = centralSystemsError.Message,
                CentralSystemFault = Enum.IsDefined(typeof(CentralSystemFaults), centralSystemsError.Code)
                    ? (CentralSystemFaults?)centralSystemsError.Code
                    : null
            };
        }
    }

    internal static class ResultConverter
    {
        public static Result ConvertFromUpdateResult(UpdateResult updateResult)
        {
            switch (updateResult)
            {
                case UpdateResult.Success:
                    return Result.Success;
                case UpdateResult.AlreadyUpToDate:
                    return Result.AlreadyUpToDate;
                case UpdateResult.PartialSuccess:
                    return Result.Partial;
                case UpdateResult.Error:
                    return Result.Failure;
                default:
                    throw new ArgumentOutOfRangeException(nameof(updateResult));
            }
        }
    }
}
