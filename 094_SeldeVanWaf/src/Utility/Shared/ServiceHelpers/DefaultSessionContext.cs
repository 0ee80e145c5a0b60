namespace SeldeVan.Waf.Utility.Shared.ServiceHelpers
{
    using System;
    using System.Linq;

    /// <summary>
    /// Holds the user id and session id.
    /// </summary>
    public static class DefaultSessionContext
    {
        /// <summary>
        /// Gets the user id.
        /// </summary>
        public static string UserId { get; private set; }

        /// <summary>
        /// Gets the client id.
        /// </summary>
        public static string ClientId { get; private set; }

        /// <summary>
        /// Gets the partner id.
        /// </summary>
        public static string PartnerId { get; private set; }

        /// <summary>
        /// Gets the date and time when this object was initiated.
        /// </summary>
        public static DateTime? InitDateTime { get; private set; }

        /// <summary>
        /// Initializes the specified <see cref="System.String" /> instances.
        /// This method can be called numerous times and the last provided parameters will be used.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="clientId">The client id.</param>
        /// <param name="partnerId">The partner id.</param>
        public static void Init(string userId, string clientId, string partnerId)
        {
            if (Validate(userId, clientId, partnerId))
            {
                UserId = userId;
                ClientId = clientId;
                PartnerId = partnerId;

                // When the object was initiated with valid values.
                InitDateTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Resets all stored information in this object to default.
        /// </summary>
        public static void Reset()
        {
            UserId = null;
            ClientId = null;
            PartnerId = null;
            InitDateTime = null;
        }

        /// <summary>
        /// Validates the sent in string parameters.
        /// </summary>
        /// <param name="parametersToValidate">The string parameters to validate.</param>
        /// <returns>Returns true if all sent in strings are valid.</returns>
        private static bool Validate(params string[] parametersToValidate)
        {
            return parametersToValidate.All(parameter => !string.IsNullOrEmpty(parameter));
        }
    }
}
