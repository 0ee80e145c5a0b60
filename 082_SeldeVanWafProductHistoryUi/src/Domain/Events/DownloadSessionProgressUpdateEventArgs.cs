/*
 * An event argument type that carries no data of its own beyond EventArgs.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Domain.Events
{
    using System;

    using SeldeVan.Waf.EswManagement.Services;    

    internal class DownloadSessionProgressUpdateEventArgs : EventArgs
    {         
    }
}
