namespace SeldeVan.Waf.LoggedProductData.Business
{
    #region using

    using System;

    using Microsoft.Practices.EnterpriseLibrary.Validation;

    using SeldeVan.Baf.Utility.Tracing;

    #endregion
    /// <summary>
    /// Contains all of the methods to validate request and response.
    /// </summary>
    internal static class Rules
    {
        #region Application

        internal const string ApplicationName = "SeldeVan.Waf.LoggedProductData";
        internal const string ApplicationId = "SeldeVan.Waf.LoggedProductDataId";

        #endregion

        /// <summary>
        /// Validates the given object of the given type T against the given set of rulesets.
        /// </summary>
        /// <typeparam name="T">The type of object to be validated.</typeparam>
        /// <param name="objectToValidate">The object to be validated.</param>
        /// <param name="ruleSets">The rulesets to be used for validation.</param>
        /// <returns>True if valid, false otherwise.</returns>
        public static bool ValidateObject<T>(T objectToValidate, string[] ruleSets)
        {
            Tracer.TraceVerboseEntered();

            string[] firstruleSets;

            firstruleSets = new string[ruleSets.Length + 1];
            firstruleSets[0] = "All";
            ruleSets.CopyTo(firstruleSets, 1);

            ValidationResults result = Validation.Validate<T>(objectToValidate, firstruleSets);
            if (result.IsValid)
            {
                return true;
            }
            else
            {
               
                // Handle Validation errors. We only raise the first one.
                foreach (ValidationResult error in result)
                {
                    if (!string.IsNullOrEmpty(error.Tag))
                    {
                        switch (error.Tag)
                        {
                            case "ArgumentOutOfRangeException":
                                throw new ArgumentOutOfRangeException(error.Key, error.Message);
                            case "ArgumentNullException":
                                throw new ArgumentNullException(error.Key, error.Message);
                            default:
                                throw new ArgumentOutOfRangeException(error.Key, error.Message);
                        }
                    }

                    Tracer.TraceVerboseLeaving();
                    return false;
                }
                
            }

            Tracer.TraceVerboseLeaving();
            return false;
        }

    }

}
