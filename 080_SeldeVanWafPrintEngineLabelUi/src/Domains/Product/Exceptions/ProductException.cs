/*
 * Wraps a product service error as an exception whose message lists the whole inner-error chain;
 * the original error stays in Error.
 */
using System.Text;
using SeldeVan.Waf.PrintEngineLabel.Ui.Common.Resources;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product.Exceptions
{
    public class ProductException : WafException
    {
        public ProductException(Error error) : base(GetDescription(error))
        {
            Error = error;
        }

        /// <summary>
        /// Walks the InnerError links from the outer error and writes one line per level, numbered
        /// from 1. An error with one inner error gives two lines, Level 1 then Level 2. Trim drops
        /// the trailing newline, and a null error gives an empty message.
        /// </summary>
        private static string GetDescription(Error error)
        {
            Error currentError = error;
            StringBuilder errorDescription = new StringBuilder();
            
            int level = 1;
            while (currentError != null)
            {
                errorDescription.AppendLine(string.Format("ProductService Error: Level {0}, Code {1}, Source '{2}', '{3}'", level++, currentError.ErrorCode, currentError.Source, currentError.Description));
                currentError = currentError.InnerError;
            }

            return errorDescription.ToString().Trim();
        }

        public Error Error { get; set; }
    }
}
