/*
 * Maps parameter codes to display captions taken from product-service caption responses, and uses
 * the code itself when no caption is known. The constructor flattens every response into one
 * lookup keyed by code. Empty is a shared instance built from no responses, so every lookup on it
 * returns the code it was given.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductService.Services;
    using SeldeVan.Waf.ProductService.Services.SystemTasks;

    internal class ParameterCaptionLookup : IParameterCaptionLookup
    {
        public static readonly IParameterCaptionLookup Empty = new ParameterCaptionLookup();

        private readonly ILookup<string, string> parameterCaptionLookup;

        private ParameterCaptionLookup()
            : this(new List<GetParameterCaptionsResponse>())
        {
        }

        public ParameterCaptionLookup(IEnumerable<GetParameterCaptionsResponse> responses)
        {
            if (responses == null)
            {
                throw new ArgumentNullException("responses");
            }

            this.parameterCaptionLookup = CreateParameterLookup(responses);
        }

        public string LookUpParameterCaptionFor(string parameterCode)
        {
            // The lookup indexer returns an empty sequence for an unknown code, so FirstOrDefault
            // gives null and the code is returned. For a duplicated code, the caption from the
            // earliest response wins.
            string result = this.parameterCaptionLookup[parameterCode].FirstOrDefault();
            return result ?? parameterCode;
        }

        private static ILookup<string, string> CreateParameterLookup(IEnumerable<GetParameterCaptionsResponse> responses)
        {
            var parameterCaptions = responses.SelectMany(response => response.ParameterCaptions);
            return parameterCaptions.ToLookup(parameter => parameter.Code, GetParameterCaption);
        }

        /// <summary>
        /// A null caption falls back to the code. If reading the parameter throws, the exception is
        /// traced and null is stored, which LookUpParameterCaptionFor then also turns into the
        /// code.
        /// </summary>
        private static string GetParameterCaption(ParameterCaption parameter)
        {
            try
            {
                return parameter.Caption ?? parameter.Code;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Failed to get caption from parameter.");
            }

            return null;
        }
    }
}
