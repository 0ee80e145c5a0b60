/*
 * Wraps a failed RAS API call as an exception whose message names the API and its error number.
 */
using System;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Entities
{
    public class RASException : Exception
    {
        public RASException(string APIName, uint RASErrorNumber)
            : base(string.Format("Failed to call RAS API '{0}', Error number: {1}.", APIName, Convert.ToString(RASErrorNumber)))
        {
        }

        /// <summary>
        /// Same message as the uint overload, but a negative number prints with its minus sign.
        /// </summary>
        public RASException(string APIName, int RASErrorNumber)
            : base(string.Format("Failed to call RAS API '{0}', Error number: {1}.", APIName, Convert.ToString(RASErrorNumber)))
        {
        }
    }
}
