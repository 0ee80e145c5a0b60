/*
 * Reads user profiles from the user data service. GetLanguage loads the profile for the given id
 * and turns its PreferredLanguageCode into the English name of the matching culture.
 */
using SeldeVan.Baf.Utility.Tracing;
using SybeNiaWcfServiceLibrary;
using SybeNia.Common.Entities;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using System.Globalization;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class User: IUser
    {
        private IUserDataService UserDataService { get; set; }
        internal User(IUserDataService userDataService)
        {
            this.UserDataService = userDataService;
        }

        // --------------------------------------------------------------------
        // Interface implementation: IUser
        // --------------------------------------------------------------------

        public string GetLanguage(string userId)
        {
            try
            {
                Tracer.TraceVerboseEntered();

                UserProfile userProfile = GetProfile(userId);

                // CultureInfo.GetCultureInfo throws CultureNotFoundException for an unknown code
                // and ArgumentNullException for a null one, and neither is caught here. Example:
                // "de-DE" gives "German (Germany)".
                CultureInfo culture = CultureInfo.GetCultureInfo(userProfile.PreferredLanguageCode);
                return culture.EnglishName;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public UserProfile GetProfile(string userId)
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // Returns the service reply unchanged; GetLanguage uses it directly.
                return this.UserDataService.GetUserProfile(new UserProfileRequest { UserID = userId });
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
