using System;
using System.Collections.Generic;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public interface IProductUpdateAdapter : IAdapter
	{
		ProductUpdatesResponse GetProductUpdates(Node node, Product product);

		/// <summary>
		/// Starts transfer of cached software. Transfer can optionally be executed
		/// between ESWS and Ecu's in the same NDU.
		/// </summary>
		/// <param name="jobId">Job whose software is transferred.</param>
		/// <param name="targetPath">Where to transfer software if copying to USB.</param>
		/// <param name="copyToUsb">Indicates if the software is copied to USB.</param>
		/// <param name="callbackAction">Called with the error, if any, when the transfer ends.</param>
		void TransferFiles(string jobId, string targetPath, bool copyToUsb, Action<Error> callbackAction);
		void CancelTransfer(string jobId);

		StoredProductUpdatesResponse GetStoredProductUpdates(Product product);

		void ReportProductUpdatesAsUnused(StoredSoftware storedSoftware, List<string> jobIdsIn = null);

		Adapters.ProductUpdateAdapter.Status CurrentFileTransferStatus { get; set; }

		int Progress { get; set; }
	}
}
