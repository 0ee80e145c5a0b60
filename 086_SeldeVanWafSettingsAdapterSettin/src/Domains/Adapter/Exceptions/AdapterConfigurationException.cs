/*
 * A WafException subtype whose only constructor hands both arguments unchanged to its base.
 */
using System;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.Exceptions
{
    public class AdapterConfigurationException : WafException
    {
        /// <summary>
        /// This is the only constructor, so every caller must pass an inner exception argument.
        /// </summary>
        public AdapterConfigurationException(string description, Exception innerException)
            : base(description, innerException)
        {
        }
    }
}
