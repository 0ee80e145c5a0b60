/*
 * Connects a configuration view model to this window: the constructor subscribes to the model's
 * events, so the window closes on request, asks a Yes/No question before a reset to defaults,
 * shows messages, and moves keyboard focus when FieldToFocus changes. Focus targets are found by
 * matching element Tags in the logical tree. The Browse handler writes a chosen certificate path
 * back through the text box binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Microsoft.Win32;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
	internal partial class UwaConfigurationWindow
	{
		public UwaConfigurationWindow(IUwaConfigurationViewModel viewModel)
		{
			if (viewModel == null)
				throw new ArgumentNullException("viewModel");

			InitializeComponent();
			DataContext = viewModel;
			Icon = Images.GetImageSource(Images.IconType.TorronixSymbol);
			// An InvalidOperationException from Close, for instance when the window is already
			// closing, is swallowed, so a close request from the model never surfaces as an error.
			viewModel.RaiseClose += (sender, e) =>
			{
				try
				{
					Close();
				}
				catch (InvalidOperationException)
				{
					// nothing to do
				}
			};

			viewModel.ConfirmResetToDefaults += OnConfirmResetToDefaults;
			viewModel.ShowMessage += OnShowMessage;
			viewModel.PropertyChanged += OnPropertyChanged;
		}

		private void OnConfirmResetToDefaults(object sender, out bool? result)
		{
			// The dialog's nullable answer goes back to the view model through the out parameter,
			// with this window as the dialog's owner.
			result = UserMessageDialog.Show(
												Baf.Utility.Interfaces.UserMessage.UserMessageType.Question,
												AdapterConfiguration.hdrResetToDefaultsConfirmDialog,
												AdapterConfiguration.msgResetToDefaultsConfirmDialog,
												Waf.Ui.Common.Entities.UserMessage.ButtonDefinition.YesNo,
												this);
		}

		private void OnShowMessage(object sender, string caption, string message, Baf.Utility.Interfaces.UserMessage.UserMessageType type)
		{
			UserMessageDialog.Show(type, caption, message, Waf.Ui.Common.Entities.UserMessage.ButtonDefinition.Close, this);
		}

		private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
		{
			// Only FieldToFocus is handled. A null or empty name, or a name that no element
			// carries as its Tag, leaves focus unchanged.
			if (args.PropertyName == "FieldToFocus")
			{
				var viewModel = (IUwaConfigurationViewModel)DataContext;
				string tagValue = viewModel.FieldToFocus;
				if (!string.IsNullOrEmpty(tagValue))
				{
					var element = FindElement(this, tagValue);
					// Focus is queued at Input priority rather than set at once, so it runs after
					// the dispatcher's pending higher-priority work. When the tagged element is a
					// Decorator, its Child gets the focus.
					if (element != null)
						element.Dispatcher.BeginInvoke(
							DispatcherPriority.Input,
							new Action(() =>
							{
								if (element is Decorator)
									((Decorator)element).Child.Focus();
								else
									element.Focus();
							}));
				}
			}
		}

		/// <summary>
		/// Handles clicks on the certificate Browse button.
		/// Shows an OpenFileDialog and then sets the text box.
		/// </summary>
		private void OnBrowseButtonClick(object sender, RoutedEventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog
			{
				Filter = "Certificate (.cer)|*.cer|All Files|*.*",
				Multiselect = false,
				RestoreDirectory = true
			};

			bool? result = openFileDialog.ShowDialog();
			if (result == true)
			{
				CertificateInput.Text = openFileDialog.FileName;
				// The path is pushed to the bound source now, rather than waiting for the
				// binding's own update trigger, such as the text box losing focus.
				BindingOperations.GetBindingExpression(CertificateInput, System.Windows.Controls.TextBox.TextProperty).UpdateSource();
			}
		} 

		/// <summary>
		/// Depth-first search: each FrameworkElement's Tag text is compared, ignoring case, before
		/// its children are searched, and the first match wins. For example, "port" matches a Tag
		/// of "Port". Children that are not FrameworkElements are skipped, and null means no match.
		/// </summary>
		private FrameworkElement FindElement(FrameworkElement parent, string tagValue)
		{
			var children = LogicalTreeHelper.GetChildren(parent);
			foreach (var child in children)
			{
				FrameworkElement element = child as FrameworkElement;
				if (element != null)
				{
					if (element.Tag != null && element.Tag.ToString().Equals(tagValue, StringComparison.InvariantCultureIgnoreCase))
						return element;

					element = FindElement(element, tagValue);
					if (element != null)
						return element;
				}
			}
			return null;
		}

		private T GetParent<T>(DependencyObject element)
			where T : FrameworkElement
		{
			var parent = LogicalTreeHelper.GetParent(element);
			if (parent == null)
				return null;

			var elementOfType = parent as T;
			if (elementOfType != null)
				return elementOfType;

			return GetParent<T>(parent);
		}

		private void OnClose(object sender, RoutedEventArgs e)
		{
			Close();
		}
	}
}
