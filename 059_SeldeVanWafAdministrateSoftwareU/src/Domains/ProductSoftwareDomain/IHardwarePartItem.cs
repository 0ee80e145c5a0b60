/*
 * Describes one hardware part row tied to a node: its old and new values, caption, serial number
 * and the replacement choices offered.
 */
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public interface IHardwarePartItem
	{
		Node Node { get; set; }
		
		string NewValue { get; set; }
		string OldValue { get; set; }

		string Caption { get; set; }
		string SerialNo { get; set; }

		ObservableCollection<string> AvailableHardwareUpdates { get; set; }

		bool HasReplacement();
		bool IsRemoveAble { get; set; }
	}
}
