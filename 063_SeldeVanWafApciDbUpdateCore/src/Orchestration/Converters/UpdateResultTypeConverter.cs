/*
 * Translates the update component's result enum into the orchestration result type, one member to
 * one member, with Partial becoming PartlyUpdated.
 */
using System;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.Converters
{
    internal static class UpdateResultTypeConverter
    {
        public static UpdateResultType ConvertFromResult(Result result)
        {
            switch (result)
            {
                case Result.Success:
                    return UpdateResultType.UpdateSuccess;
                case Result.AlreadyUpToDate:
                    return UpdateResultType.AlreadyUpToDate;
                case Result.Partial:
                    return UpdateResultType.PartlyUpdated;
                case Result.Failure:
                    return UpdateResultType.Failure;
                // Any value outside the four handled members, such as an integer cast to Result,
                // throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException(nameof(result));
            }
        }
    }
}
