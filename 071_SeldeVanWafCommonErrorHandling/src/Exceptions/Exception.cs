/*
 * Exceptions for this module: one for a missing mapping that wraps its cause, and one that carries
 * a zero-padded five-character error code.
 */
using SeldeVan.Waf.Common.ErrorHandling;
using SeldeVan.Waf.Common.ErrorHandling.Resources;

namespace SeldeVan.Waf.Common.ErrorHandling.Exceptions
{
    internal class MappingNotFoundException : System.Exception
    {
        public MappingNotFoundException(string moduleCode, string exceptionCode, System.Exception exception)
            : base(string.Format("Mapping not found for {0}{1}. Check inner exception.", moduleCode, exceptionCode), exception) {}
    }

    public class VCADSException : System.Exception
    {
        public string ErrorCode { get; private set; }

        /// <summary>
        /// 42 becomes "00042"; values with more digits keep all of them.
        /// </summary>
        public VCADSException(int errorCode) => ErrorCode = errorCode.ToString("00000");

        /// <summary>
        /// "42" becomes "00042"; strings of five or more characters are kept unchanged.
        /// </summary>
        public VCADSException(string errorCode) => ErrorCode = errorCode.PadLeft(5, '0');
    }
}
