/*
 * Exposes a proxy authentication editor as a settings module: the injected view model becomes the
 * DataContext, and the hosting dialog drives it through ApplyChanges and Cancel, which execute the
 * view model's commands. Checking, unchecking, typing a user name or changing the password raises
 * Changes so the host learns of pending edits. Without a view model, ApplyChanges reports failure
 * and Cancel does nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Interfaces.Settings;

namespace SeldeVan.Waf.Settings.ProxySettings
{
	/// <summary>
	/// Interaction logic for ProxySettingsControl.xaml.
	/// </summary>
	public partial class ProxySettingsControl : UserControl, ISettingsModule
	{
		// public constructor
		public ProxySettingsControl()
		{
			InitializeComponent();
		}

		// explicite constructor
		public ProxySettingsControl(IProxySettingsViewModel viewModel)
			: this()
		{
			// Rejects null up front, so an instance built this way has a view model for
			// ApplyChanges and Cancel to find.
			if (viewModel == null) throw new ArgumentNullException("viewModel");

			DataContext = viewModel;
		}

		// ISettingsModule
		public bool CanSendChangeEvent
		{
			get { return true; }
		} // CanSendChangeEvent

		// ISettingsModule
		public string Caption
		{
			get { return global::SeldeVan.Waf.Settings.ProxySettings.Resources.Texts.hdrModuleCaption; }
		} // Caption

		// ISettingsModule
		public bool ChangesRequireRestart
		{
			get { return false; }
		} // ChangesRequireRestart

		// ISettingsModule
		public event EventHandler Changes;

		// ISettingsModule
		public bool ApplyChanges()
		{
			IProxySettingsViewModel viewModel = this.DataContext as IProxySettingsViewModel;
			if (viewModel != null)
			{
				viewModel.ApplyChangesCommand.Execute(null);
				// The command returns nothing, so success is read from the view model after it
				// runs.
				return viewModel.ApplyChangesSucceeded;
			} // if 
			return false;
		} // ApplyChanges

		// ISettingsModule
		public void Cancel()
		{
			IProxySettingsViewModel viewModel = this.DataContext as IProxySettingsViewModel;
			if (viewModel != null)
			{
				viewModel.CancelCommand.Execute(null);
			} // if
		} // Cancel

		/// <summary>
		/// Handles the change events of the editable controls.
		/// </summary>
		private void OnEditablePropertyChanged(object sender, EventArgs e)
		{
			// Raises Changes with the original event args and skips raising it when no host has
			// subscribed.
			if (Changes != null) Changes(this, e);
		} // OnEditablePropertyChanged

		/// <summary>
		/// The text box and password box use different event signatures, so these adapters route
		/// both into the shared handler.
		/// </summary>
		private void OnUsernameChanged(object sender, TextChangedEventArgs e)
		{
			this.OnEditablePropertyChanged(sender, e);
		}

		private void OnPasswordChanged(object sender, RoutedEventArgs e)
		{
			this.OnEditablePropertyChanged(sender, e);
		}
	} // ProxySettingsControl
} // namespace
