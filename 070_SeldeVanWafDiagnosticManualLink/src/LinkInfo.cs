/*
 * Mutable result of one MR System exchange: it starts as failed with an empty link and a fresh,
 * non-null Error, which later steps overwrite.
 */
using System;
using SeldeVan.Waf.InformationLinkService.DataContracts;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// Object to hold the link information
    /// </summary>
    internal class LinkInfo
    {
        public LinkInfo()
        {
            this.IsSuccess = false;
            this.Error = new Error();
            this.DiagnosticLink = string.Empty;
        }

        public string DiagnosticLink { get; set; }
        public bool IsSuccess { get; set; }
        public Error Error { get; set; }
    }
}
