/*
 * One shutdown-version slot as filled in by UserManager: the version, two day counts read from
 * partner settings, and the shutdown date.
 */
using System;

namespace SeldeVan.Waf.Login.Ui.Domains.UserDomain
{
    public class ValidVersionSettings
    {
        public const int FirstMajorVersionEligibleForShutDown = 2;
        public const int FirstMinorVersionEligibleForShutDown = 5;

        public ApplicationVersion Version { get; set; }
        public int DaysPriorToShutdownInfoMessage { get; set; }
        public int DaysPriorToShutdownWarningMessage { get; set; }
        public DateTime ShutdownDate { get; set; }
    }
}
