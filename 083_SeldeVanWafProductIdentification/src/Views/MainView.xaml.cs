/*
 * Hosts the product-identification screen as a WPF control and passes each toolbar button, menu
 * entry and F5 press to the presenter it receives. The constructor registers the view with that
 * presenter, gets a state provider and runs InitUI, which loads the XAML, sets icons and shows the
 * startup notices. On the first Loaded event the grid is built and the handlers are attached. From
 * then on, changes to the presenter's current product are sent to the UI thread and switch the
 * toolbar between its "no product" and "product selected" layouts. Long actions run between
 * ShowBusy(true) and ShowBusy(false), and their exceptions go to HandleException or ErrorHandler.
 */
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Properties;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities;
using SeldeVan.Waf.Utility.Ui;
using Images = SeldeVan.Waf.Utility.Ui.Images;
using UserMessage = SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using UserMessageType = SeldeVan.Baf.Utility.Interfaces.UserMessage.UserMessageType;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
	[ExcludeFromCodeCoverage]
	public partial class MainView : UserControl, IMainView
	{
		/// <summary>
		/// Has the same signature as PropertyChanged so that Dispatcher.BeginInvoke can call
		/// CurrentProduct_PropertyChangedOnUiThread with the original sender and arguments.
		/// </summary>
		private delegate void CurrentProduct_PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e);

		public enum DeviceType
		{
			Pc,
			TouchScreen
		}

		/// <summary>
		/// ShowMessage maps these values onto InlineMessageType: Error and Warning map directly,
		/// Progress becomes DataRead, and both Question and Information become Information.
		/// </summary>
		public enum MessageType
		{
			Error,
			Warning,
			Information,
			Question,
			Progress
		}

		/// <summary>
		/// Assigned once in the constructor; every user action in this view is passed to it.
		/// </summary>
		private readonly IMainViewPresenter mainViewPresenter;
		/// <summary>
		/// Created in InitLayout on the first Loaded event; the property-changed handler that shows
		/// and hides it is subscribed only after it exists.
		/// </summary>
		private ContentControl currentProductView;
		private DeviceType device;
		/// <summary>
		/// Set at the end of MainView_Loaded so that later Loaded events do not rebuild the grid or
		/// attach every click handler a second time.
		/// </summary>
		private bool isLoaded;
		private IStateProvider stateProvider;
		/// <summary>
		/// Holds the override cursor saved by CursorReset until CursorRestore puts it back.
		/// </summary>
		private Cursor workingCursor;

		/// <summary>
		/// Used when no dependencies are passed in: the presenter comes from
		/// Main.InitializeEnvironment(null) and a new StateProviderFactory supplies the state
		/// provider.
		/// </summary>
		public MainView()
			: this(Main.InitializeEnvironment(null), new StateProviderFactory())
		{
		}

		/// <summary>
		/// No-op used by Refresh; invoking it synchronously at Render priority blocks until the
		/// dispatcher has processed queued operations of higher priority.
		/// </summary>
		private readonly Action EmptyDelegate = delegate { };

		public MainView(IMainViewPresenter mainViewPresenter, StateProviderFactory stateProviderFactory)
		{
			this.mainViewPresenter = mainViewPresenter;
			// The presenter gets this view before InitUI runs, because InitUI already calls the
			// presenter to check for an upcoming major release.
			this.mainViewPresenter.SetMainView(this);
			bool isLogon;
			this.stateProvider = stateProviderFactory.GetProvider(out isLogon);
			this.InitUI();
		}

		/// <summary>
		/// Always reports success once the presenter has closed its content.
		/// </summary>
		public bool CloseContent()
		{
			Tracer.TraceVerboseEntered();
			this.mainViewPresenter.CloseContent();
			Tracer.TraceVerboseLeaving();
			return true;
		}

		/// <summary>
		/// Returns false when the presenter throws; the exception is only traced as a warning.
		/// </summary>
		public bool IsBusy()
		{
			var busy = false;
			Tracer.TraceVerboseEntered();
			try
			{
				busy = this.mainViewPresenter.IsBusy();
				Tracer.TraceVerbose("busy = {0}", busy);
			}
			catch (Exception ex)
			{
				Tracer.TraceWarning(ex.Message);
			}
			Tracer.TraceVerboseLeaving();
			return busy;
		}

		/// <summary>
		/// Mouse.OverrideCursor applies to the whole application; passing false clears the override
		/// rather than restoring an earlier one, so it also removes the wait cursor set by InitUI.
		/// </summary>
		public void ShowBusy(bool busy)
		{
			if (busy)
			{
				this.TopToolBar.IsEnabled = false;
				Mouse.OverrideCursor = Cursors.Wait;
			}
			else
			{
				this.TopToolBar.IsEnabled = true;
				Mouse.OverrideCursor = null;
			}
			Tracer.TraceVerbose("{0}: {1}", "ShowBusy", busy);
		}

		public void EnableToolbar(bool isEnable)
		{
			this.TopToolBar.IsEnabled = isEnable;
		}

		public bool IsMainViewLoaded()
		{
			return this.isLoaded;
		}

		/// <summary>
		/// Pairs with CursorRestore; calling CursorRestore without a prior CursorReset sets the
		/// override to null.
		/// </summary>
		public void CursorReset()
		{
			// Save mouse cursor before reset
			this.workingCursor = Mouse.OverrideCursor;
			Mouse.OverrideCursor = null;
		}

		public void CursorRestore()
		{
			Mouse.OverrideCursor = this.workingCursor;
			this.workingCursor = null;
		}

		/// <summary>
		/// This overload takes message before header, while the four-argument overload takes header
		/// first; both pass message first to InlineMessage.
		/// </summary>
		public void ShowMessage(MessageType msgType, string message, string header)
		{
			if (msgType == MessageType.Error)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Error, message, header);
			}
			else if (msgType == MessageType.Warning)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Warning, message, header);
			}
			else if (msgType == MessageType.Progress)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.DataRead, message, header);
			}
			else
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Information, message, header);
			}
		}

		/// <summary>
		/// The messageId lets ResetMessage(string) later remove just this message from the main
		/// message area.
		/// </summary>
		public void ShowMessage(MessageType msgType, string header, string message, string messageId)
		{
			if (msgType == MessageType.Error)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Error, message, header, messageId);
			}
			else if (msgType == MessageType.Warning)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Warning, message, header, messageId);
			}
			else if (msgType == MessageType.Progress)
			{
				this.InlineMessage.ShowMessage(InlineMessageType.DataRead, message, header, messageId);
			}
			else
			{
				this.InlineMessage.ShowMessage(InlineMessageType.Information, message, header, messageId);
			}
		}

		public bool? Show(MessageView.MessageType messageType, string message, string header)
		{
			return MessageView.Show(messageType, message, header);
		}

		/// <summary>
		/// Clears all four inline areas, so any action that calls this also removes the startup
		/// notices about recovery, a major release and support information.
		/// </summary>
		public void ResetMessage()
		{
			this.InlineMessage.ResetMessage();
			this.InlineMessageForAbnormalTermination.ResetMessage();
			this.InlineMessageMajorReleaseNotification.ResetMessage();
			this.InlineMessageSupportInformation.ResetMessage();
		}

		/// <summary>
		/// Searches only the main InlineMessage area for the id; the other three areas are not
		/// affected.
		/// </summary>
		public void ResetMessage(string messageId)
		{
			this.InlineMessage.ResetMessage(messageId);
		}

		public void ShowNoProductSelected()
		{
			Tracer.TraceVerbose("Show inline message, No Product Selected");
			this.InlineMessage.ShowMessage(InlineMessageType.Information, UiTexts.msgDoSelectProduct, UiTexts.msgDoSelectProduct_Hdr);
		}

		/// <summary>
		/// Sets the wait cursor, which stays until MainView_Loaded clears it. InitializeComponent
		/// must run before the named elements below are used.
		/// </summary>
		public void InitUI()
		{
			Tracer.TraceVerboseEntered();
			Mouse.OverrideCursor = Cursors.Wait;

			this.InitializeComponent();

			this.RefreshProductDataImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Refresh);
			this.ConnectedProductSelectionImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Refresh);
			this.OpenSettingsImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Setup);
			this.OpenManualSelectionImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Search);
			this.OpenRecentProductsImage.Source = Images.GetImageSource(Images.ImageTypeSmall.Care);
			this.FinishWorkImage.Source = Images.GetImageSource(Images.ImageTypeSmall.CheckMark);

			MajorVersionUpdateStatus majorVersionUpdateStatus;

			// If the readout icon cannot be loaded, the error is swallowed and the menu entry
			// simply has no icon.
			try
			{
				Image img = new Image
				{
					Source = Images.GetImageSource(Images.ImageTypeSmall.DataCard),
					Stretch = System.Windows.Media.Stretch.None
				};

				this.StartLpdReadout.Icon = img;
			}
			catch { }

			// Adds the F5 shortcut to the tooltip text; the key itself is handled in
			// MainView_PreviewKeyDown.
			this.RefreshProductDataButtonToolTip.MessageText += " (F5)";
			this.TopToolBar.Loaded += this.ToolBar_Loaded;
			this.Loaded += this.MainView_Loaded;

			// The flag stays true while the application runs. If it is already true at the next
			// start, the recovery notice is shown; otherwise it is set and saved now.
			if (Settings.Default.IsAbnormalTermination)
			{
				Tracer.TraceVerbose("Show inline message, Tech Tool has recovered from an unexpected shutdown");
				this.InlineMessageForAbnormalTermination.ShowMessage(InlineMessageType.Information, string.Empty, UiTexts.msgTechToolHasRecoveredFromAnUnexpectedShutdown_Hdr);
			}
			else
			{
				Settings.Default.IsAbnormalTermination = true;
				Settings.Default.Save();
			}

			// Outdated shows a warning and UpdatePending shows an information notice; any other
			// status shows nothing.
			majorVersionUpdateStatus = this.mainViewPresenter.ValidateForUpcomingMajorRelease(this.mainViewPresenter.CurrentUser.UserId);

			if (majorVersionUpdateStatus == MajorVersionUpdateStatus.Outdated)
			{
				this.InlineMessageMajorReleaseNotification.ShowMessage(InlineMessageType.Warning, UiTexts.msgCurrentVersionOutdated, UiTexts.msgCurrentVersionOutdated_Hdr);
			}
			else if (majorVersionUpdateStatus == MajorVersionUpdateStatus.UpdatePending)
			{
				this.InlineMessageMajorReleaseNotification.ShowMessage(InlineMessageType.Information, UiTexts.msgNewMajorVersionAvailable, UiTexts.msgNewMajorVersionAvailable_Hdr);
			}

			Tracer.TraceVerboseLeaving();
		}

		public void DisplaySupportInformation()
		{
			Tracer.TraceVerboseEntered();
			this.InlineMessageSupportInformation.ShowMessage(InlineMessageType.Warning, UiTexts.msgCentralSystemDisturbance, UiTexts.msgCentralSystemDisturbance_hdr);
		}

		public void ResetSupportInformationMessage()
		{
			this.InlineMessageSupportInformation.ResetMessage();
		}

		object IMainView.FindResource(object resource)
		{
			return this.FindResource(resource);
		}

		private void InitLayout()
		{
			// Add custom user controls to grid
			var grid = this.ContentGrid;

			// Clearing first means a repeated call replaces the children instead of adding
			// duplicates.
			grid.Children.Clear();

			// CurrentProduct (column 0, row 0)
			this.currentProductView = new CurrentProductView(this.mainViewPresenter);
			grid.Children.Add(this.currentProductView);
			Grid.SetColumn(this.currentProductView, 0);
			Grid.SetRow(this.currentProductView, 0);

			// ProductStatus (column 2, row 0)
			var productStatusView = new ProductStatusView(this.mainViewPresenter.ProductStatusViewModel);
			grid.Children.Add(productStatusView);
			Grid.SetColumn(productStatusView, 2);
			Grid.SetRow(productStatusView, 0);

			// CampaignsStatus (column 2, row 1)
			var campaignsStatus = new AvailableCampaignsView(this.mainViewPresenter.CampaignsViewModel);
			grid.Children.Add(campaignsStatus);
			Grid.SetColumn(campaignsStatus, 2);
			Grid.SetRow(campaignsStatus, 1);

			// ConnectionStatus (column 0, row 1)
			var connectionStatus = new StackPanel();
			connectionStatus.Children.Add(new ConnectionStatusView(this.mainViewPresenter));
			grid.Children.Add(connectionStatus);
			Grid.SetColumn(connectionStatus, 0);
			Grid.SetRow(connectionStatus, 1);
		}

		/// <summary>
		/// Acts only on toolbars whose Tag is the string "no" in any casing. For such a toolbar it
		/// hides the template's OverflowGrid and pulls the right margin in by 12 (a margin of 20
		/// becomes 8).
		/// </summary>
		private void ToolBar_Loaded(object sender, RoutedEventArgs e)
		{
			var toolBar = sender as ToolBar;
			try
			{
				if (toolBar.Tag == null)
				{
					return;
				}
				// A Tag that is not a string makes this cast throw, and the empty catch below ends
				// the method.
				if (!string.Equals((string)toolBar.Tag, "no", StringComparison.OrdinalIgnoreCase))
				{
					return;
				}
				var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
				if (overflowGrid != null)
				{
					// The handler is removed only once the template part has been found, so a
					// toolbar whose template lacks OverflowGrid is checked again on each later
					// Loaded event.
					toolBar.Loaded -= this.ToolBar_Loaded;
					overflowGrid.Visibility = Visibility.Collapsed;
					var margin = toolBar.Margin;
					margin.Right -= 12d;
					toolBar.Margin = margin;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// When the vertical scrollbar is visible, the scroll viewer's right margin is set to the
		/// title label's right margin; otherwise all margins are zero.
		/// </summary>
		private void PageScroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			var scrollViewer = sender as ScrollViewer;
			Thickness zero = new Thickness(0);
			if (scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible)
			{
				zero.Right = this.TitleLabel.Margin.Right;
			}
			scrollViewer.Margin = zero;
		}

		private void MainView_Loaded(object sender, RoutedEventArgs e)
		{
			Tracer.TraceVerboseEntered();

			// Loaded can fire again, for example when the control is re-added to the visual tree;
			// this guard keeps the setup below to one run.
			if (this.isLoaded)
			{
				Tracer.TraceVerboseLeaving("MainView already loaded.");
				return;
			}

			this.InitLayout();
			this.ShowNoProductSelected();

			// The readout menu is hidden when no LPD is available. Even when it is shown, it stays
			// disabled until a connected, selected product enables it.
			if (!this.mainViewPresenter.IsLpdAvailable())
			{
				this.StartLpdReadoutMenu.Visibility = Visibility.Collapsed;
			}

			this.StartLpdReadoutMenu.IsEnabled = false;
			this.currentProductView.Visibility = Visibility.Collapsed;
			this.RefreshProductDataButton.Visibility = Visibility.Collapsed;
			this.FinishWorkButton.Visibility = Visibility.Collapsed;
			this.FinishWorkButton.Click += this.FinishWorkButton_Click;
			this.RefreshProductDataButton.Click += this.RefreshProductDataButton_Click;
			this.SettingsButton.Click += this.SettingsButton_Click;
			this.ConnectedProductSelectionButton.Click += this.ConnectedProductSelectionButton_Click;
			this.ManualSelectionButton.Click += this.ManualSelectionButton_Click;
			this.RecentlySelectedButton.Click += this.LatestIdentificationButton_Click;
			this.StartLpdFullReadout.Click += this.StartLpdFullReadout_Click;
			this.StartLpdSelectedReadout.Click += this.StartLpdSelectedReadout_Click;
			this.mainViewPresenter.CurrentProduct.PropertyChanged += this.CurrentProduct_PropertyChanged;
			this.PreviewKeyDown += this.MainView_PreviewKeyDown;
			this.PageScroll.ScrollChanged += this.PageScroll_ScrollChanged;

			Tracer.TraceInformation("UI Loaded");
			// Clears the wait cursor that InitUI set before the layout existed.
			Mouse.OverrideCursor = null;
			this.isLoaded = true;

			SupportInformationChecker.DisplaySupportInformationIfAvailable(this);

			Tracer.TraceVerboseLeaving();
		}

		private void CurrentProduct_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Queues the update at ContextIdle so the UI changes whichever thread raises the
			// event. The trailing object array is BeginInvoke's params argument, so the handler
			// receives (sender, e).
			this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new CurrentProduct_PropertyChangedHandler(this.CurrentProduct_PropertyChangedOnUiThread), sender, new object[] { e });
		}

		/// <summary>
		/// Chooses one of three layouts: an empty product, a selected product, or a product that is
		/// not empty but not selected. The last two share the block after the inner if.
		/// </summary>
		private void CurrentProduct_PropertyChangedOnUiThread(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			Tracer.TraceVerboseEntered("Property: " + e.PropertyName + " changed.");
			// Set again further down for non-empty products, where it also requires
			// IsCurrentlySelected.
			this.RefreshProductDataButton.IsEnabled = this.mainViewPresenter.CurrentProduct.IsProductIndividual;

			if (this.mainViewPresenter.CurrentProduct.IsEmptyProduct)
			{
				Tracer.TraceVerbose("CurrentProduct is EmptyProduct. Property: " + e.PropertyName + " changed.");
				this.TitleLabel.Text = UiTexts.hdrIdentifyProduct;
				this.FinishWorkButton.Visibility = Visibility.Collapsed;
				this.RefreshProductDataButton.Visibility = Visibility.Collapsed;
				this.ConnectedProductSelectionButton.Visibility = Visibility.Visible;
				this.currentProductView.Visibility = Visibility.Collapsed;
				this.StartLpdReadoutMenu.IsEnabled = false;
				this.ManualSelectionButton.IsEnabled = true;
				this.RecentlySelectedButton.IsEnabled = true;
			}
			else
			{
				if (this.mainViewPresenter.CurrentProduct.IsCurrentlySelected)
				{
					Tracer.TraceVerbose("CurrentProduct is currently selected. Property: " + e.PropertyName + " changed.");
					this.TitleLabel.Text = UiTexts.hdrIdentifyProduct;
					// If the formatted header contains "()" after its first character, the text is
					// cut there and trimmed; for example "Selected ABC ()" becomes "Selected ABC".
					string title = string.Format(UiTexts.hdrProductSelected, this.mainViewPresenter.CurrentProduct.ChassisId);
					int bracket = title.IndexOf("()");
					if (bracket > 0)
					{
						title = title.Substring(0, bracket).Trim();
					}
					this.TitleLabel.Text = title;

					// LPD readout is enabled only when the product is connected and no key-off has
					// been detected.
					if (this.mainViewPresenter.CurrentProduct.IsConnected && !this.mainViewPresenter.CurrentProduct.IsKeyOffDetected)
					{
						this.StartLpdReadoutMenu.IsEnabled = true;
					}
					else
					{
						this.StartLpdReadoutMenu.IsEnabled = false;
					}
				}
				else
				{
					Tracer.TraceVerbose("CurrentProduct is not currently selected. Property: " + e.PropertyName + " changed.");
					this.TitleLabel.Text = UiTexts.hdrIdentifyProduct;
					this.StartLpdReadoutMenu.IsEnabled = false;
				}

				this.FinishWorkButton.Visibility = Visibility.Visible;
				this.RefreshProductDataButton.Visibility = Visibility.Visible;
				this.ConnectedProductSelectionButton.Visibility = Visibility.Collapsed;
				this.currentProductView.Visibility = Visibility.Visible;
				this.RefreshProductDataButton.IsEnabled = this.mainViewPresenter.CurrentProduct.IsProductIndividual && this.mainViewPresenter.CurrentProduct.IsCurrentlySelected;
				this.FinishWorkButton.IsEnabled = this.mainViewPresenter.CurrentProduct.IsCurrentlySelected;
				// While a product is shown, both selection buttons are disabled; the click
				// handlers below re-enable them only if no product ended up selected.
				this.ManualSelectionButton.IsEnabled = false;
				this.RecentlySelectedButton.IsEnabled = false;
			}
			Tracer.TraceVerboseLeaving("Property: " + e.PropertyName + " changed.");
		}

		private void FinishWorkButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				Tracer.TraceVerbose("Reset inlinemessage.");
				this.ResetMessage();
				this.mainViewPresenter.FinishWorkForSelectedProduct();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			finally
			{
				// Runs whether or not finishing succeeded: the toolbar is re-enabled, the "select
				// a product" hint appears when the connected product is not connected, and the
				// work-order state is still reported.
				this.TopToolBar.IsEnabled = true;

				if (!this.mainViewPresenter.ConnectedProduct.IsConnected)
				{
					this.ShowNoProductSelected();
				}

				this.SetWorkOrderState();

				this.ShowBusy(false);
			}
		}

		/// <summary>
		/// Sends a WorkOrderState with an empty string to the state provider obtained in the
		/// constructor.
		/// </summary>
		private void SetWorkOrderState()
		{
			//State Handling: Publish that Workorder is printed
			this.stateProvider.Report(new SeldeVan.Waf.Common.States.WorkOrderState(string.Empty));
		}

		private void RefreshProductDataButton_Click(object sender, RoutedEventArgs e)
		{
			this.RefreshProductData();
		}

		private void SettingsButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				this.mainViewPresenter.ShowSettings();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			finally
			{
				this.ShowBusy(false);
			}
		}

		/// <summary>
		/// Needs no catch because TrySelectConnectedProduct handles its own exceptions; the finally
		/// block still clears the user-initiated flag and the busy state.
		/// </summary>
		private void ConnectedProductSelectionButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			Tracer.TraceVerbose("Reset inlinemessage.");
			this.ResetMessage();
			try
			{
				// The flag is true only during the selection call and is cleared in finally, even
				// when the call fails.
				this.mainViewPresenter.UserInitiatedProductSelection = true;
				this.TrySelectConnectedProduct();
			}
			finally
			{
				this.mainViewPresenter.UserInitiatedProductSelection = false;
				this.ShowBusy(false);
			}
		}

		private void ManualSelectionButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				Tracer.TraceVerbose("Reset inlinemessage.");
				this.ResetMessage();
				this.mainViewPresenter.UserInitiatedProductSelection = true;
				this.mainViewPresenter.ShowManualProductSelection();
			}
			catch (Exception ex)
			{
				HandleException(ex);
			}
			finally
			{
				this.mainViewPresenter.UserInitiatedProductSelection = false;

				// The sender is cast to Button; it is re-enabled only when the dialog left no
				// product selected.
				if (!this.mainViewPresenter.CurrentProduct.IsCurrentlySelected)
				{
					((Button)sender).IsEnabled = true;
				}

				this.ShowBusy(false);
			}
		}

		private void LatestIdentificationButton_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				Tracer.TraceVerbose("Reset inlinemessage.");
				this.ResetMessage();
				this.mainViewPresenter.UserInitiatedProductSelection = true;
				this.mainViewPresenter.ShowRecentlySelectedProducts();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			finally
			{
				this.mainViewPresenter.UserInitiatedProductSelection = false;

				if (!this.mainViewPresenter.CurrentProduct.IsCurrentlySelected)
				{
					((Button)sender).IsEnabled = true;
				}

				this.ShowBusy(false);
			}
		}

		private void StartLpdSelectedReadout_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				this.mainViewPresenter.StartLpdSelectedReadout();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			// Not inside a finally block, but HandleException catches the readout's exceptions
			// first, so the busy state is still cleared.
			this.ShowBusy(false);
		}

		private void StartLpdFullReadout_Click(object sender, RoutedEventArgs e)
		{
			this.ShowBusy(true);
			try
			{
				this.mainViewPresenter.StartLpdFullReadout();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			this.ShowBusy(false);
		}

		private void MainView_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Refresh product data
			if (!Keyboard.IsKeyDown(Key.LeftCtrl) && e.Key == Key.F5)
			{
				this.RefreshProductData();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Repeats the selection while the user answers Yes to the retry question after an
		/// unexpected communication error. An invalid chassis id shows an error and resets the
		/// current activities, and any other exception ends the loop after HandleException.
		/// </summary>
		private void TrySelectConnectedProduct()
		{
			bool retry = true;
			while (retry)
			{
				try
				{
					this.mainViewPresenter.SelectConnectedProduct();
					retry = false;
				}
				catch (UnexpectedCommunicationException ex)
				{
					retry = ErrorHandler.Instance.HandleException(ex, ex.MessageHeader, UiTexts.msgNoCommunicationWithProductUnexpected_RetryQuestion, UserMessage.ButtonDefinition.YesNo, UserMessageType.Question).DialogResult;
				}
				catch (InvalidChassisIdException ex)
				{
					ErrorHandler.Instance.HandleException(ex, UiTexts.msgInvalidChassisId, ex.Message, UserMessageType.Error);
					this.mainViewPresenter.CurrentActivities.Reset();
					retry = false;
				}
				catch (Exception ex)
				{
					this.HandleException(ex);
					retry = false;
				}
			}
		}

		private void RefreshProductData()
		{
			try
			{
				this.ShowBusy(true);
				Tracer.TraceVerbose("Reset inlinemessage.");
				this.ResetMessage();
				this.mainViewPresenter.RefreshAllDataForSelectedProduct();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
			finally
			{
				this.ShowBusy(false);
			}
		}

		private void Refresh(UIElement uiElement)
		{
			uiElement.Dispatcher.Invoke(DispatcherPriority.Render, this.EmptyDelegate);
		}

		/// <summary>
		/// A WafException is traced at information level and shown in a MessageView; any other
		/// exception goes to the shared ErrorHandler.
		/// </summary>
		private void HandleException(Exception ex)
		{
			if (ex is WafException)
			{
				Tracer.TraceInformation(ex.Message);
				MessageView.Show(ex);
			}
			else
			{
				ErrorHandler.Instance.HandleException(ex);
			}
		}
	}
}
