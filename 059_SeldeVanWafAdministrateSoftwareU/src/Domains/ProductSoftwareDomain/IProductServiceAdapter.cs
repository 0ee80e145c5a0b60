/*
 * Contract for product lookups. GetProduct fetches a product by chassis id and VIN from a chosen
 * data source, which defaults to Central. Other members query node details, caption used and
 * unused packages, and expose a status-changed event with a bool-returning registration method.
 */
using System.Collections.Generic;
using System.Reflection;
using SybeNia.Common.Entities;
using SeldeVan;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	public interface IProductServiceAdapter : IAdapter
	{
		List<Node> GetNodeInformation(Product product, params Node[] nodes);
		Product GetSelectedProduct();
		Product GetProduct(ChassisId chassisId, string vin, VehicleDataSource vehicleDataSource = VehicleDataSource.Central);
		void GetNodeCaptions(List<Package> unusedPackages, List<Package> usedPackages);
		event Adapters.ProductServiceAdapter.ProductStatusChangedEventArgsHandler ProductStatusChanged;
		bool RegisterStatusEvents();
	}
}
