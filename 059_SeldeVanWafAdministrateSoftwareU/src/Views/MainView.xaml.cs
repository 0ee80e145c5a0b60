/*
 * Code-behind for the main administration view, turning view-model notifications into UI actions.
 * The constructor takes the view model from the DataContext that the markup sets and subscribes to
 * its message and property-change events. Message events are routed by argument type to modal
 * dialogs whose result is written back onto the event arguments, while property changes toggle the
 * enabled state or rebind the view. UI work goes through Execute, which runs it synchronously on
 * the application dispatcher. Closing confirmation, busy checks, tab selection and clearing and
 * focusing of the VIN and chassis text boxes are handled here too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Unity;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
using SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls;
using TabItem = System.Windows.Controls.TabItem;
using TextBox = System.Windows.Controls.TextBox;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views
{
    /// <summary>
    /// Class main.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class MainView
    {
        /// <summary>
        /// Key under which the constructor registers the replace filter; Add throws on a repeated
        /// key, so any further filter needs its own key.
        /// </summary>
        private const string ReplaceFilterKey = "replaceFilterKey";
        /// <summary>
        /// Stays null when the DataContext is not a MainViewModel.
        /// </summary>
        private readonly MainViewModel mainViewModel;
        private readonly Dictionary<string, Predicate<object>> filters = new Dictionary<string, Predicate<object>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MainView" /> class.
        /// </summary>
        public MainView()
        {
            // The DataContext read below is only available once InitializeComponent has applied
            // the markup.
            InitializeComponent();

            mainViewModel = DataContext as MainViewModel;
            if (mainViewModel == null)
            {
                // Without a view model no events are wired and no filter is registered, so
                // GetFilter then returns null.
                return;
            }

            mainViewModel.MessageSent += MainViewModelOnMessageSent;
            mainViewModel.PropertyChanged += MainViewModelOnPropertyChanged;

            filters.Add(ReplaceFilterKey, OrderSoftwareHardwaresFilter);
        }

        private void MainViewModelOnMessageSent(object sender, MessageEventArgs args)
        {
            // Check the user event
            var userArgs = args as UserMessageEventArgs;
            // User messages are checked first; any other argument must be a
            // DialogMessageEventArgs, and other types are ignored.
            if (userArgs != null)
            {
                ShowUserMessageDialog(userArgs);
                return;
            }

            // Check the dialog event
            var dialogArgs = args as DialogMessageEventArgs;
            if (dialogArgs == null)
            {
                return;
            }

            switch (dialogArgs.DialogMessageType)
            {
                case DialogMessageType.AccessoryKit:
                    ShowAccessoryKitDialog(dialogArgs);
                    break;
                case DialogMessageType.ChargeabilityItems:
                    ShowChargeableItemsDialog(dialogArgs);
                    break;
                case DialogMessageType.DownloadSoftware:
                    ShowDownloadDialog(dialogArgs);
                    break;
                case DialogMessageType.LockedNode:
                    ShowLockedNodesDialog(dialogArgs);
                    break;
                case DialogMessageType.WrongTechnology:
                    ShowWrongTechnologyDialog(dialogArgs);
                    break;
                case DialogMessageType.ValidateSerialNumber:
                    ShowValidateSerialNumberDialog(dialogArgs);
                    break;
                default:
                    // An unmatched dialog type throws on the thread that raised the event, so each
                    // new DialogMessageType needs a case here.
                    throw new ArgumentOutOfRangeException(string.Format("Not found DialogMessageType: {0}", dialogArgs.DialogMessageType));
            }
        }

        private void MainViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case @"ProcessingStatus":
                    // The whole view is disabled while the status is Processing and enabled for
                    // every other status, set through the dispatcher so the event can come from
                    // any thread.
                    Execute(() => { IsEnabled = mainViewModel.ProcessingStatus != ProcessingStatus.Processing; });
                    break;
                case @"Product":
                    // A new product triggers a full rebind in RefreshUi.
                    RefreshUi();
                    break;
            }
        }

        private void ShowUserMessageDialog(UserMessageEventArgs userArgs)
        {
            // Because Execute blocks until the modal dialog closes, ReturnOption is set before the
            // view model's event call returns, so the sender can read the user's choice right
            // after raising the event.
            Execute(() =>
            {
                // The exception is handed to the dialog only when ShowDetails is set; otherwise it
                // gets null.
                var result = new UserMessageDialog()
                                 .ShowDialog(
                                     userArgs.UserMessageType,
                                     userArgs.DefaultOption,
                                     userArgs.Header,
                                     userArgs.Message,
                                     userArgs.ShowDetails ? userArgs.Exception : null);

                userArgs.ReturnOption = result;
            });
        }

        private void ShowAccessoryKitDialog(DialogMessageEventArgs dialogArgs)
        {
            // Like the other dialog helpers, it passes the event's DataContext to the dialog and
            // stores the result in ReturnOption.
            Execute(() =>
            {
                var result = new AccessoryKitDialog().ShowDialog(dialogArgs.DataContext);

                dialogArgs.ReturnOption = result;
            });
        }

        private void ShowChargeableItemsDialog(DialogMessageEventArgs dialogArgs)
        {
            Execute(() =>
            {
                var result = new ChargeableItemsDialog().ShowDialog(dialogArgs.DataContext);

                dialogArgs.ReturnOption = result;
            });
        }

        private void ShowDownloadDialog(DialogMessageEventArgs dialogArgs)
        {
            Execute(() =>
            {
                var result = new DownloadDialog().ShowDialog(dialogArgs.DataContext);

                dialogArgs.ReturnOption = result;
            });
        }

        private void ShowLockedNodesDialog(DialogMessageEventArgs dialogArgs)
        {
            Execute(() =>
            {
                var result = new LockedNodesDialog().ShowDialog(dialogArgs.DataContext);

                dialogArgs.ReturnOption = result;
            });
        }

        private void ShowWrongTechnologyDialog(DialogMessageEventArgs dialogArgs)
        {
            // Unlike the other dialogs, this one first sets the status to Idle, on the calling
            // thread, before the dialog is shown.
            mainViewModel.ProcessingStatus = ProcessingStatus.Idle;

            // Creating and showing dialog
            Execute(() =>
            {
                var result = new WrongTechnologyDialog().ShowDialog(dialogArgs.DataContext);

                dialogArgs.ReturnOption = result;
            });
        }

        private void ShowValidateSerialNumberDialog(DialogMessageEventArgs dialogArgs)
        {
            Execute(() =>
                    {
                        var result = new ValidateSerialNumberDialog().ShowDialog(dialogArgs.DataContext);

                        dialogArgs.ReturnOption = result;
                    });
        }

        /// <summary>
        /// Returns true only when the status is Idle and the user confirms. While Processing, an
        /// information message is shown and false is returned; with no MainViewModel or any other
        /// status, it returns false without a prompt.
        /// </summary>
        public bool CloseContent()
        {
            var userMessageDialog = new UserMessageDialog();

            var mvm = DataContext as MainViewModel;
            if (mvm != null)
            {
                switch (mvm.ProcessingStatus)
                {
                    case ProcessingStatus.Idle:
                        var close = userMessageDialog
                            .ShowDialog(
                                UserMessageType.Confirmation,
                                false,
                                UiTexts.hdrExitAdministrateSoftware,
                                UiTexts.msgExitAdministrateSoftware,
                                null);

                        // The dialog result is nullable, so a dismissed dialog (null) counts as a
                        // refusal.
                        if (close == true)
                        {
                            // The view model is disposed and UnityActivator cleared only after
                            // confirmation, so cancelling leaves everything usable.
                            var disposable = DataContext as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }

                            UnityActivator.Clear();
                        }

                        return close == true;
                    case ProcessingStatus.Processing:
                        userMessageDialog
                            .ShowDialog(
                                UserMessageType.Information,
                                true,
                                UiTexts.hdrExitAdministrateSoftwareProcessing,
                                UiTexts.msgExitAdministrateSoftwareProcessing,
                                null);
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Any exception, including the one thrown when no MainViewModel was found, is traced as a
        /// warning and reported as not busy.
        /// </summary>
        public bool IsBusy()
        {
            var result = false;
            Tracer.TraceVerboseEntered();
            try
            {
                result = mainViewModel.ProcessingStatus == ProcessingStatus.Processing;
                Tracer.TraceVerbose("busy = " + result);
            }
            catch (Exception exc)
            {
                Tracer.TraceWarning(exc.Message);
            }

            Tracer.TraceVerboseLeaving();
            return result;
        }

        /// <summary>
        /// Combines every registered predicate with a logical AND, reading the filters at call time
        /// so ones added later are included; it returns null when none are registered.
        /// </summary>
        private Predicate<object> GetFilter()
        {
            return filters.Values.Any()
                       ? o => filters.Values.All(p => p.Invoke(o)) // combine the filters
                       : (Predicate<object>)null;
        }

        /// <summary>
        /// An object passes when there is no view model, no order software or it is not a hardware
        /// part item. Otherwise it passes only for a Replace operation on a part whose number has a
        /// replacement. Example: with a non-Replace order software, every hardware part item fails
        /// while other objects still pass.
        /// </summary>
        private bool OrderSoftwareHardwaresFilter(object o)
        {
            var imvm = DataContext as IMainViewModel;
            var hpi = o as IHardwarePartItem;
            return
                imvm == null
                || imvm.OrderSoftware == null
                || hpi == null
                || imvm.OrderSoftware.Operation == Operation.Replace && hpi.Node.HardwarePartNumber.HasReplacement();
        }

        /// <summary>
        /// After a tab's visibility changes, a tab still marked selected is reselected by its
        /// index. Otherwise the first visible tab is selected, and if none is visible the selection
        /// is left unchanged.
        /// </summary>
        private void TabItemIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var tabItemChanged = sender as TabItem;
            if (tabItemChanged == null)
            {
                return;
            }

            var tabControl = tabItemChanged.Parent as TabControl;
            if (tabControl == null)
            {
                return;
            }

            var tabItems = tabControl.Items.Cast<TabItem>().ToList();

            var selectedTabItem = tabItems.FirstOrDefault(ti => ti.IsSelected);
            if (selectedTabItem != null)
            {
                tabControl.SelectedIndex = tabItems.IndexOf(selectedTabItem);
                return;
            }

            var firstVisibleTabItem = tabItems.FirstOrDefault(ti => ti.Visibility == Visibility.Visible);
            if (firstVisibleTabItem != null)
            {
                tabControl.SelectedIndex = tabItems.IndexOf(firstVisibleTabItem);
            }
        }

        private void VinRadioButtonChecked(object sender, RoutedEventArgs e)
        {
            // The handler can run while the markup is still loading, before the named text boxes
            // are assigned, so it returns early when they are null.
            if (_chassisSeriesTextBox == null || _chassisNumberTextBox == null)
            {
                return;
            }

            // Choosing VIN input clears the chassis series and number, and choosing chassis ID
            // clears the VIN, so only one identification is filled in at a time.
            _chassisSeriesTextBox.Text = string.Empty;
            _chassisNumberTextBox.Text = string.Empty;
        }

        private void ChassisIdRadioButtonChecked(object sender, RoutedEventArgs e)
        {
            if (_vinTextBox == null)
            {
                return;
            }

            _vinTextBox.Text = string.Empty;
        }

        private void MainViewLoaded(object sender, RoutedEventArgs e)
        {
            // The chassis series box gets the initial focus when the view loads.
            _chassisSeriesTextBox.Focus();
        }

        private void VinTextBoxIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_vinTextBox == null)
            {
                return;
            }

            var tb = sender as TextBox;
            // Focus moves only when the sender has become enabled, not when it was disabled.
            if (tb != null && tb.IsEnabled)
            {
                _vinTextBox.Focus();
            }
        }

        private void ChassisNumberTextBoxIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_chassisSeriesTextBox == null)
            {
                return;
            }

            var tb = sender as TextBox;
            if (tb != null && tb.IsEnabled)
            {
                // Enabling the chassis number box moves focus to the series box, the first of the
                // pair.
                _chassisSeriesTextBox.Focus();
            }
        }

        /// <summary>
        /// Refreshes the UI.
        /// </summary>
        private void RefreshUi()
        {
            Execute(() =>
            {
                // Setting DataContext to null and back forces every binding to re-evaluate even
                // though the view model instance is the same.
                DataContext = null;
                DataContext = mainViewModel;

                var visibility = Visibility;
                // Toggling through Collapsed and back to the previous value forces a new layout
                // pass before the redraw.
                Visibility = Visibility.Collapsed;
                Visibility = visibility;

                InvalidateVisual();
            });
        }

        private static void Execute(Action action)
        {
            // Invoke is synchronous: on the UI thread the action runs directly at Send priority,
            // and from another thread the caller blocks until the action has finished.
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Send, new ThreadStart(action));
        }

        /// <summary>
        /// Converts a visibility to a nullable boolean and back.
        /// </summary>
        public class VisibilityToNullableBooleanConverter : IValueConverter
        {
            /// <summary>
            /// Converts a value.
            /// </summary>
            /// <param name="value">The value produced by the binding source.</param>
            /// <param name="targetType">The type of the binding target property.</param>
            /// <param name="parameter">The converter parameter to use.</param>
            /// <param name="culture">The culture to use in the converter.</param>
            /// <returns>
            /// A converted value. If the method returns null, the valid null value is used.
            /// </returns>
            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // Non-Visibility values leave the target unchanged via Binding.DoNothing.
                if (!(value is Visibility))
                {
                    return Binding.DoNothing;
                }

                // Visible maps to true, while Hidden and Collapsed both map to false, so a round
                // trip turns Hidden into Collapsed.
                return ((Visibility)value == Visibility.Visible) ? true : false;
            }

            /// <summary>
            /// Converts a value.
            /// </summary>
            /// <param name="value">The value that is produced by the binding target.</param>
            /// <param name="targetType">The type to convert to.</param>
            /// <param name="parameter">The converter parameter to use.</param>
            /// <param name="culture">The culture to use in the converter.</param>
            /// <returns>
            /// A converted value. If the method returns null, the valid null value is used.
            /// </returns>
            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                // True maps to Visible and false to Collapsed; null and non-boolean values leave
                // the source unchanged.
                if (value is bool?)
                {
                    var reverseValue = (bool?)value;
                    return ((reverseValue == true)) ? Visibility.Visible : Visibility.Collapsed;
                }

                if (value is bool)
                {
                    return (bool)value ? Visibility.Visible : Visibility.Collapsed;
                }

                return Binding.DoNothing;
            }
        }
    }
}
