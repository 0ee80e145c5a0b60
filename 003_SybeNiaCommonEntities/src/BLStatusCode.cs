/*
 * Enumerates status outcomes with explicit values 0 through 13, so each code keeps the same number
 * when it is converted to or from an integer.
 */
using System.Reflection;

namespace SybeNia.Common.Entities
{
    [Obfuscation(Exclude=true)]
    public enum BLStatusCode
    {
        RequestPerformedSync = 0,
        RequestPerformedInit = 1,
        RequestNotPerformed = 2,
        NothingToSyncronize = 3,
        StopClient = 4,
        PartnerMismatch = 5,
        NotAuthorized = 6,
        MissingLoginProperties = 7,
        NotAssigned = 8,
        Success = 9,
        Done = 10,
        PreSyncFailed = 11,
        ConnectionFailed = 12,
        AccountDisabled = 13,
    }
}
