/*
 * Abstract serializable base for exceptions carrying a numeric code with their message.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Core.CentralConfiguration
{
    using System;

    [Serializable]
   
    public abstract class BaseFaultContractException : Exception
    {
        public int Code { get; set; }

        /// <summary>
        /// This hides Exception.Message, and the two-argument constructor sets both to the same
        /// text.
        /// </summary>
        public string Message { get; set; }

        public BaseFaultContractException()
        {
            
        }

        public BaseFaultContractException(int code, string message) : base(message)
        {
            Code = code;
            Message = message;
        }
    }
}
