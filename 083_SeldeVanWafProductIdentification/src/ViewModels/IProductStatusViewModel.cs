using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using System.Collections.ObjectModel;
using SeldeVan.Waf.Ui.Common.Views;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using System.Windows.Input;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
	public interface IProductStatusViewModel
	{
		/// <summary>
		/// Checks the product mismatch.
		/// </summary>
		/// <param name="productHistoryManager">The product history manager.</param>
		void CheckProductMismatch(IProductHistoryManager productHistoryManager);

		/// <summary>
		/// Gets the product mismatches.
		/// </summary>
		/// <value>The product mismatches.</value>
		ObservableCollection<EcuMismatch> ProductMismatches { get; }

		/// <summary>
		/// Gets or sets the product status items.
		/// </summary>
		ObservableCollection<ProductStatusItem> ProductStatusItems { get; set; }

		/// <summary>
		/// Gets the select connection item clicked command.
		/// </summary>
		ICommand SelectConnectionItemClickedCommand { get; }

		/// <summary>
		/// Subscribes to the product property change.
		/// </summary>
		void SubscribeToProductPropertyChange();

		/// <summary>
		/// Updates the product mismatch list execute.
		/// </summary>
		void UpdateProductMismatchListExecute();

		/// <summary>
		/// Subscribe to Battery voltage Property change.
		/// </summary>
		void SubscribeToBatteryVoltageChange();
	}
}
