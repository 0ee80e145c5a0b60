#region INCLUDES

using System;

#endregion

namespace SeldeVan.Waf.VehicleCom.Adapter
{
    /// <summary>
    /// Rp1210AdapterException Class derived from standard Exception class.
    /// </summary>
    public class Rp1210AdapterException : System.SystemException
    {
        #region DATA

        private string _errorCode;
        private string _errorMessage;

        /// <summary>
        /// Return the error code of the exception.
        /// </summary>
        public string ErrorCode
        {
            get { return _errorCode; }
        }


        /// <summary>
        /// Return the error message of the exception. 
        /// </summary>
        public string ErrorMessage
        {
            get { return _errorMessage; }
        }

        #endregion


        #region METHODS

        /// <summary>
        /// Defines the new Rp1210AdapterException class
        /// <param name="errorCode" error code of the exception></param>
        /// <param name="errorMessage" error message></param>
        /// </summary>
        public Rp1210AdapterException(string errorCode, string errorMessage)
        {
            // Store the error code
            _errorCode = errorCode;

            // Store the error message
            _errorMessage = errorMessage;
        }

        #endregion
    }
}
