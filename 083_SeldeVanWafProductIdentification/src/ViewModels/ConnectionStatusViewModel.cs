/*
 * Turns the current adapter, product, activity and central-system state into the list of
 * connection status items the view binds to. Events from the selected product, the current
 * activities and the main presenter build a fresh ConnectivityScenario snapshot and compare it
 * with the stored one. When it differs, the snapshot is stored, the item list is rebuilt on the
 * captured dispatcher, and the presenter is told whether a progress item is shown. Progress events
 * that leave the snapshot unchanged only refresh the determinate "Product" progress item. The
 * items come from every entry of the prioritized scenario list whose set conditions all match the
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
	public class ConnectionStatusViewModel : NotifyPropertyChanged
	{
		#region Fields
		/// <summary>
		/// Captured in the constructor, so it is the dispatcher of the thread that created this
		/// view model; event handlers marshal list updates back to it.
		/// </summary>
		private readonly Dispatcher mainDispatcher;
		/// <summary>
		/// Both product references are read from the presenter once, at construction; later
		/// replacement of the presenter's properties is not followed here.
		/// </summary>
		private readonly IEswpsProduct currentProduct;
		private readonly IEswpsProduct connectedProduct;
		private readonly IMainViewPresenter mainViewPresenter;
		private ObservableCollection<ConnectionStatusItem> connectionStatusItems;
		/// <summary>
		/// Null until the first event is handled; each handler compares its new snapshot against
		/// this value to decide whether anything must be rebuilt.
		/// </summary>
		private ConnectivityScenario currentConnectivityScenario;
		private ICommand selectConnectionItemClickedCommand;

		#endregion
		
		#region Properties

		public CurrentActivities CurrentActivities { get; private set; }

		public ObservableCollection<ConnectionStatusItem> ConnectionStatusItems
		{
			get { return connectionStatusItems; }
			set
			{
				connectionStatusItems = value; 
				RaisePropertyChanged("ConnectionStatusItems");
			}
		}
		#endregion

		#region Ctor

		/// <summary>
		/// Only GetConnectionStatusItems takes this lock, so concurrent builds of the item list run
		/// one at a time.
		/// </summary>
		private readonly object updateConnectivity = new object();
		/// <summary>
		/// Where in GetConnectivityScenarios keeps this sequence, so the matched scenarios' items
		/// appear in the list in this same order.
		/// </summary>
		protected internal IEnumerable<IConnectivityScenario> ConnectivityScenarios = new List<IConnectivityScenario>()
			                          {
											// The ordering of these defines their priority.
				                          new AdapterIsDisconnectedScenario(),
				                          new AdapterIsConnectedScenario(),
				                          new AdapterDriverUpdateExistsScenario(),
										  new CommunicationModeNotFullySupportedScenario(),
				                          new SmartCableIsConnectedScenario(),
				                          new ReadingProductDataScenario(),
				                          new ProductNotConnectedNorSelectedScenario(),
				                          new ProductSelectedNotConnectedScenario(),
				                          new ProductSelectedConnectedKeyedOffScenario(),
				                          new ProductSelectedConnectedKeyUnknownScenario(),
				                          new ReadingProductDataCompletedScenario(),
				                          new ProductConnectedNotSelectedScenario(),
										  new ProductConnectedNotSelectedKeyedOffScenario(),
										  new ProductConnectedNotSelectedKeyUnknownScenario(),
		                                  new ProductConnectedNotSelectedDivergenceScenario(),
				                          new ProductConnectedSelectedScenario(),
				                          new ProductSelectedAnotherConnectedScenario(),
				                          new ProductSelectedAnotherConnectedDivergenceScenario(),
										  new CentralDataOfflineScenario(),
				                          new CentralDataRetrieved(),
				                          new ReadingCentralDataScenario(),
				                          new ReadingCentralDataCompletedScenario()
			                          };

		public ConnectionStatusViewModel(IMainViewPresenter mainViewPresenter)
		{
			mainDispatcher = Dispatcher.CurrentDispatcher;
			currentProduct = mainViewPresenter.CurrentProduct;
			connectedProduct = mainViewPresenter.ConnectedProduct;

			ConnectionStatusItems = new ObservableCollection<ConnectionStatusItem>();

			CurrentActivities = mainViewPresenter.CurrentActivities;
			this.mainViewPresenter = mainViewPresenter;
			currentProduct.SelectedStateChanged += UpdateConnectivity;
			CurrentActivities.ReadingProductDataChanged += UpdateConnectivity;
			CurrentActivities.ProgressChanged += CurrentActivities_ProgressChanged;
			mainViewPresenter.UnexpectedCommunicationError += UpdateConnectivity;
			mainViewPresenter.StatusChanged += UpdateConnectivity;
		}

		/// <summary>
		/// Same snapshot comparison as UpdateConnectivity, but an unchanged snapshot still triggers
		/// a refresh of the progress values instead of returning.
		/// </summary>
		private void CurrentActivities_ProgressChanged(object sender, EventArgs e)
		{
			Tracer.TraceVerboseEnteredTM("ConnectionStatusViewModel", "ProgressChanged", e);
			var probeScenario = new ConnectivityScenario();
			probeScenario.GetCurrentConnectivityScenario(connectedProduct, currentProduct, CurrentActivities, mainViewPresenter.IsCentralSystemOnlineAndConnected);
			if (currentConnectivityScenario != null && probeScenario.Equals(currentConnectivityScenario))
			{
				Tracer.TraceVerboseEnteredTM(nameof(ConnectionStatusViewModel), "currentConnectivityScenario", currentConnectivityScenario);
				// BeginInvoke queues the progress refresh without blocking the thread that raised
				// the progress event.
				mainDispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(UpdateProgressConnectionStatusItems));
			}
			else
			{
				currentConnectivityScenario = probeScenario;
				// Invoke blocks until the list has been replaced, so OnConnectivityChanged below
				// inspects the new items rather than the old ones.
				mainDispatcher.Invoke(DispatcherPriority.ContextIdle, new Action(UpdateConnectionStatusItems));
				OnConnectivityChanged();
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Updates only the first determinate progress item named "Product" in place; when no such
		/// item is shown, nothing changes.
		/// </summary>
		private void UpdateProgressConnectionStatusItems()
		{
			var progressItem = ConnectionStatusItems.OfType<ProgressConnectionStatusItem>()
				.FirstOrDefault(x => !x.IsIndeterminate && x.ProgressName == "Product");
			if (progressItem != null)
			{
				Tracer.TraceVerboseEnteredTM(nameof(ConnectionStatusViewModel), "UpdateProgressConnectionStatusItems", progressItem.ProgressCount.ToString(), progressItem.ProgressDescription);
				progressItem.ProgressCount = CurrentActivities.ProductReadingStatus;
				progressItem.ProgressDescription = CurrentActivities.ProgressStep;
			}
		}

		/// <summary>
		/// Shared handler for product selection, reading-state, communication-error and status
		/// events; an equal snapshot returns early and leaves the list untouched.
		/// </summary>
		private void UpdateConnectivity(object sender, EventArgs e)
		{
			var probeScenario = new ConnectivityScenario();
			probeScenario.GetCurrentConnectivityScenario(connectedProduct, currentProduct, CurrentActivities, mainViewPresenter.IsCentralSystemOnlineAndConnected);
			if (currentConnectivityScenario != null && probeScenario.Equals(currentConnectivityScenario))
			{
				return;
			}
			currentConnectivityScenario = probeScenario;
			mainDispatcher.Invoke(DispatcherPriority.ContextIdle, new Action(UpdateConnectionStatusItems));
			OnConnectivityChanged();
		}

		private void OnConnectivityChanged()
		{
			// Passes true when any progress item is present, whether determinate or indeterminate.
			mainViewPresenter.UpdateInlineMessage(ConnectionStatusItems.OfType<ProgressConnectionStatusItem>().Any());
		}
		
		private void UpdateConnectionStatusItems()
		{
			// Replacing the whole collection raises a single ConnectionStatusItems property change
			// rather than per-item collection notifications.
			ConnectionStatusItems = new ObservableCollection<ConnectionStatusItem>(GetConnectionStatusItems());
		}
		#endregion
		
		
		#region Commands

		public ICommand SelectConnectionItemClickedCommand
		{
			// Created lazily on first access and reused afterwards.
			get { return selectConnectionItemClickedCommand ?? (selectConnectionItemClickedCommand = new DelegateCommand(ExecuteSelectConnectionItemClicked)); }
		}

		private void ExecuteSelectConnectionItemClicked(object obj)
		{
			// Parameters that are not ExecutableConnectionStatusItem are ignored; an executable
			// item runs its own command with its own parameter.
			var connectionStatusItem = obj as ExecutableConnectionStatusItem;
			if (connectionStatusItem != null)
			{
				connectionStatusItem.Command.Invoke(connectionStatusItem.CommandParameter);
			}
		}
		#endregion


		#region Methods


		/// <summary>
		/// The optional key status replaces only the snapshot's key status during matching; every
		/// other condition still comes from the stored snapshot.
		/// </summary>
		public IList<ConnectionStatusItem> GetConnectionStatusItems(KeyStatus? overridingKeyStatus = null)
		{
			lock (updateConnectivity)
			{
				var matchingScenarios = GetConnectivityScenarios(overridingKeyStatus);
				var result = matchingScenarios
					.SelectMany(s => s.GetConnectionStatusItems(connectedProduct, currentProduct, currentProduct.Adapter))
					.ToList();
				// The progress item is looked up three times; only the first determinate "Product"
				// item gets the current reading count and step, so a freshly built list starts
				// with live progress values.
				if (result.OfType<ProgressConnectionStatusItem>().Any(x => !x.IsIndeterminate && x.ProgressName == "Product"))
				{
					result.OfType<ProgressConnectionStatusItem>().First(x => !x.IsIndeterminate && x.ProgressName == "Product").ProgressCount =
						CurrentActivities.ProductReadingStatus;
					result.OfType<ProgressConnectionStatusItem>().First(x => !x.IsIndeterminate && x.ProgressName == "Product").ProgressDescription =
						CurrentActivities.ProgressStep;
				}
				return result;
			}
		}

		protected internal IEnumerable<IConnectivityScenario> GetConnectivityScenarios(KeyStatus? overridingKeyStatus = null)
		{
			// A null condition on a scenario means "any value". For example, a scenario whose only
			// set condition is IsAdapterConnected = false matches every snapshot with the adapter
			// disconnected, whatever the product or key state; a scenario with two set conditions
			// needs both to match.
			var validScenarios = ConnectivityScenarios
				.Where(s => (!s.IsAdapterConnected.HasValue ||
				             s.IsAdapterConnected == currentConnectivityScenario.IsAdapterConnected) &&
				            (!s.AdapterStatus.HasValue ||
				             s.AdapterStatus == currentConnectivityScenario.AdapterStatus) &&
				            (!s.IsSmartCablePresent.HasValue ||
				             s.IsSmartCablePresent == currentConnectivityScenario.IsSmartCablePresent) &&
				            (!s.IsProductConnected.HasValue ||
				             s.IsProductConnected == currentConnectivityScenario.IsProductConnected) &&
				            (!s.IsProductSelected.HasValue ||
				             s.IsProductSelected == currentConnectivityScenario.IsProductSelected) &&
				            (!s.IsConnectedSameAsSelected.HasValue ||
				             s.IsConnectedSameAsSelected == currentConnectivityScenario.IsConnectedSameAsSelected) &&
				            (!s.IsReadingProductData.HasValue ||
				             s.IsReadingProductData == currentConnectivityScenario.IsReadingProductData) &&
				            (!s.IsReadingCentralData.HasValue ||
				             s.IsReadingCentralData == currentConnectivityScenario.IsReadingCentralData) &&
				            (!s.IsProductDataRetrieved.HasValue ||
				             s.IsProductDataRetrieved == currentConnectivityScenario.IsProductDataRetrieved) &&
				            (!s.IsCentralDataRetrieved.HasValue ||
				             s.IsCentralDataRetrieved == currentConnectivityScenario.IsCentralDataRetrieved) &&
				            (!s.IsCentralSystemOnline.HasValue || s.IsCentralSystemOnline == currentConnectivityScenario.IsCentralSystemOnline) && 
				            (!s.KeyStatus.HasValue || s.KeyStatus == (overridingKeyStatus ?? currentConnectivityScenario.KeyStatus)) &&
							(!s.HasChassisIdDivergence.HasValue || s.HasChassisIdDivergence == currentConnectivityScenario.HasChassisIdDivergence));
			return validScenarios;
		}


		/// <summary>
		/// Used as a command handler, so the argument must be an Adapter or the cast throws. Yes is
		/// the default button; only an explicit Yes opens the driver download address, while No or
		/// a closed dialog does nothing.
		/// </summary>
		internal static void ShowAdapterDriverUpdateExistsWarning(object o)
		{
			var adapter = (Adapter) o;
			var currentDriverVersion = adapter.CurrentDriverVersion;
			var recommendedDriverVersion = adapter.RecommendedDriverVersion;
			var driverDownloadUrl = adapter.DriverDownloadUrl;

			IUserMessageDialog userMessageDialog = new UserMessageDialog();

			var retVal = userMessageDialog.ShowDialog(UserMessageType.Warning, UiTexts.msgCommunicationUnitUpdateDriverDetails_Hdr,
				string.Format(UiTexts.msgCommunicationUnitUpdateDriverDetails, currentDriverVersion, recommendedDriverVersion),
				new YesNoButtonDefinition(DefaultAction.True));
			if (retVal.HasValue && retVal == true)
			{
				Tracer.TraceInformation("User decided to open '{0}' to download drivers", driverDownloadUrl);
				OpenUrl(driverDownloadUrl);
			}
		}

		/// <summary>
		/// With a browser path found, that executable is started with the address as its argument;
		/// otherwise the address itself is handed to the shell to open.
		/// </summary>
		private static void OpenUrl(string url)
		{
			var process = new System.Diagnostics.Process();
			var defaultBrowser = GetDefaultBrowser();
			if (!String.IsNullOrEmpty(defaultBrowser))
			{
				process.StartInfo.FileName = defaultBrowser;
				process.StartInfo.Arguments = url;
				process.Start();
			}
			else
			{
				System.Diagnostics.Process.Start(url);
			}
		}

		/// <summary>
		/// Reads the default value of HKCR\HTTP\shell\open\command and returns an empty string when
		/// the key is absent.
		/// </summary>
		private static string GetDefaultBrowser()
		{
			var browser = string.Empty;
			using (var key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false))
			{
				//trim off quotes
				if (key != null)
				{
					// The value is lowercased and all quotes are removed before the path is cut.
					browser = key.GetValue(null).ToString().ToLower().Replace("\"", "");
					// Example: "C:\apps\browser.exe" -- "%1" becomes c:\apps\browser.exe -- %1,
					// which does not end with exe, so it is cut after the last ".exe" to
					// c:\apps\browser.exe.
					if (!browser.EndsWith("exe"))
					{
						//get rid of everything after the ".exe"
						browser = browser.Substring(0, browser.LastIndexOf(".exe") + 4);
					}
				}
			}
			return browser;
		}

		/// <summary>
		/// Shows an information-only warning; the dialog result is ignored and the argument is
		/// unused.
		/// </summary>
		internal static void ShowCommunicationModeNotFullySupportedWarning(object o)
		{
			IUserMessageDialog userMessageDialog = new UserMessageDialog();

			userMessageDialog.ShowDialog(UserMessageType.Warning, UiTexts.msgCommunicationModeNotFullySupportedDetails_Hdr,
				UiTexts.msgCommunicationModeNotFullySupportedDetails,
				new OkButtonDefinition());
		}

		/// <summary>
		/// Defines a dialog with a single OK button: there is no label for the false choice, and
		/// ParameterName is never assigned, so it stays null.
		/// </summary>
		private class OkButtonDefinition : IButtonDefinition
		{
			public string LabelForTrue => UiTexts.fcnOk;

			public string LabelForFalse => null;

			public DefaultAction DefaultAction => DefaultAction.False;

			public string ParameterName { get; }
		}

		#endregion
	}
}
