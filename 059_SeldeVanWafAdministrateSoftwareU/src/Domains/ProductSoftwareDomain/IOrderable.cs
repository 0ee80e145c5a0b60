using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public interface IOrderable
	{
		/// <summary>
		/// Operation specific jobid.
		/// </summary>
		string JobId { get; set; }

		/// <summary>
		/// Operation.
		/// </summary>
		Operation Operation { get; }

		/// <summary>
		/// Parameters for Operation.
		/// </summary>
		List<KeyValuePair<OperationParameter, string>> OperationParameters { get; }

		/// <summary>
		/// Nodes tied to an order.
		/// </summary>
		ObservableCollection<Node> Nodes { get; }

		/// <summary>
		/// Checks if the Operation, Jobid and all Node Serial numbers meets requirements.
		/// 
		/// Does not check if an Accessorykit has been selected for Accessorykit orders.
		/// 
		/// Exception:
		/// Throws a NoProductException if no Product is set on the IOrderable.
		/// </summary>
		/// <returns>True if order is valid</returns>
		bool IsValid();

		/// <summary>
		/// Checks if the Operation, Jobid and all Node Serialnumbers are set.
		/// 
		/// Does not check if the Serial numbers are valid.
		/// </summary>
		/// <returns>True if order is filled</returns>
		bool IsFilled();

		/// <summary>
		/// Clears IOrderable information.
		/// Clears Nodes except for the Product Node.
		/// </summary>
		void Clear();
	}
}
