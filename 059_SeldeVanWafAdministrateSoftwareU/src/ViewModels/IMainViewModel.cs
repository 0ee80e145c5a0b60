/*
 * Contract for the main view model. It holds the product, download progress, the four order kinds,
 * stored software and a processing status. Each action has a Can flag paired by name with a
 * command, and MessageSent and PropertyChanged let the view show messages and refresh bindings.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels
{
	[Trace]
	public interface IMainViewModel : IDisposable
	{
		Product Product { get; set; }
		int DownloadProgress { get; set; }

		OrderCampaign OrderCampaign { get; set; }
		OrderSoftware OrderSoftware { get; set; }
		OrderAccessoryKit OrderAccessoryKit { get; set; }
		OrderLanguage OrderLanguage { get; set; }
		StoredSoftware StoredSoftware { get; set; }

		ProcessingStatus ProcessingStatus { get; set; }

		bool CanSearchProduct { get; }
		bool CanOrderCampaign { get; }
		bool CanOrderSoftware { get; }
		bool CanOrderAccessoryKit { get; }
		bool CanOrderLanguage { get; }
		bool CanSendReport { get; }

		ICommand SearchProductCommand { get; }
		ICommand OrderCampaignCommand { get; }
		ICommand OrderSoftwareCommand { get; }
		ICommand OrderAccessoryKitCommand { get; }
		ICommand OrderLanguageCommand { get; }
		ICommand SendReportCommand { get; }

		event MessageEventHandler MessageSent;
		/// <summary>
		/// Declared directly because the interface does not extend INotifyPropertyChanged, so
		/// holders of the interface can still subscribe.
		/// </summary>
		event PropertyChangedEventHandler PropertyChanged;
	}
}
