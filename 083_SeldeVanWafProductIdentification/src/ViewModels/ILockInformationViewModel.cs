using System.Windows.Input;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.Ui.Common.Views;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
	public interface ILockInformationViewModel
	{
		/// <summary>
		/// Gets the central node.
		/// </summary>
		ICentralNode CentralNode { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is recall available.
		/// </summary>
		bool IsRecallAvailable { get; }

		/// <summary>
		/// Gets the recall remote software download command.
		/// </summary>				
		ICommand RecallRemoteSoftwareDownloadCommand { get; }
	}
}
