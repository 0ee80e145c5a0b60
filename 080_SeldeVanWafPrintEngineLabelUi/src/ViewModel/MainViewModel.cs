/*
 * Backs the label-creation screen: its command builds a label for the connected product from the
 * two adapters and saves it. It then asks whether to print and, on yes, prints through a print
 * dialog. IsBusy is set for the duration so the view can show work in progress. It is cleared
 * before each question to the user and again in a finally block. The label factory and message
 * dialog are created lazily unless a replacement has been assigned, which lets other code
 * substitute its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.PrintEngineLabel.Ui.Common.Resources;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product.Exceptions;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.ProductHistory;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;
using SeldeVan.Waf.PrintEngineLabel.Ui.Proxies;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel
{
    public class MainViewModel : NotifyPropertyChanged, IMainViewModel
    {
        private readonly IProductAdapter _productAdapter;
        private readonly IProductHistoryAdapter _sessionLogAdapter;
        private bool isBusy;

        private ILabelFactory labelFactory = null;

        public bool UseDefaultPrinterSettings { get; set; }

        /// <summary>
        /// Allows you to change the default ILabelFactory.
        /// </summary>
        public ILabelFactory LabelFactory
        {
            // Created on first read only; assigning null makes the next read create a fresh
            // default.
            get { return labelFactory ?? (labelFactory = new LabelFactory()); }
            set { labelFactory = value; }
        }

        private IUserMessageDialog dialog = null;

        /// <summary>
        /// Allows you to set a different dialog for showing user messages.
        /// </summary>
        public IUserMessageDialog Dialog
        {
            get { return dialog ?? (dialog = new UserMessageDialog()); }
            set { dialog = value; }
        }

        public MainViewModel(IProductAdapter productAdapter, IProductHistoryAdapter sessionLogAdapter)
        {
            _productAdapter = productAdapter;
            _sessionLogAdapter = sessionLogAdapter;
        }

        private DelegateCommand createLabelCommand = null;
        public ICommand CreateLabelCommand
        {
            // Built once and then reused, so the view always binds to the same command; its
            // parameter reaches CreateLabel, where a Window parameter may be closed.
            get { return createLabelCommand ?? (createLabelCommand = new DelegateCommand(CreateLabel)); }
        }

        private DelegateCommand printCommand = null;
        /// <summary>
        /// Print engine label.
        /// </summary>
        [Obsolete("Engine labels shouldn't be printed directly anymore, use CreateLabelCommand instead.")]
        public ICommand PrintCommand
        {
            get { return printCommand ?? (printCommand = new DelegateCommand(Print)); }
        }

        /// <summary>
        /// Indicates wether the ViewModel is in a busy state or not.
        /// </summary>
        public bool IsBusy
        {
            get 
            { 
                return isBusy; 
            }
            set 
            {
                // The event is raised only on a real change, so the repeated false assignments in
                // CreateLabel raise at most one notification.
                if (isBusy != value)
                {
                    isBusy = value;
                    RaisePropertyChanged(() => IsBusy);
                }
            }
        }

        [Obsolete("Engine labels shouldn't be printed directly anymore, use CreateLabel() instead.")]
        private void Print()
        {
            IsBusy = true;
            try
            {
                ITea2PlusLabel label = LabelFactory.CreateTea2PlusLabel(_productAdapter, _sessionLogAdapter);
                label.Print();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void CreateLabel(object parameter)
        {
            IsBusy = true;
            try
            {
                Tracer.TraceBusinessTask("Creating engine label");

                ITea2PlusLabel label = LabelFactory.CreateTea2PlusLabel(_productAdapter, _sessionLogAdapter);

                // Starts as false so that a handled save failure never leads to printing; only an
                // explicit yes (true) prints, while no (false) or a dismissed dialog (null) does
                // not.
                bool? createdResult = false;
                try
                {
                    label.Save();

                    Tracer.TraceBusinessTask("Engine label created");

                    // Cleared before the question, so the screen is not shown as busy while it
                    // waits for the user's answer.
                    IsBusy = false;

                    createdResult = Dialog.ShowDialog(UserMessageType.Question, UiTexts.msgEngineLabelSaved_Hdr,
                        UiTexts.msgEngineLabelSaved, ButtonDefinition.YesNo);
                }
                catch (ProductException productEx)
                {
                    // Only error code 105 is handled, with a warning that the product cannot be
                    // reached. Any other product error or exception is rethrown with its stack
                    // kept, and the finally block still clears IsBusy.
                    if (productEx.Error.ErrorCode == 105)
                    {
                        createdResult = false;
                        var result = Dialog.ShowDialog(UserMessageType.Warning, UiTexts.msgNoConnectiontotheProduct_Hdr,
                                UiTexts.msgNoConnectiontotheProduct_WithOption, ButtonDefinition.YesNo);

                        // Answering no closes the window passed as the command parameter;
                        // answering yes, or a parameter that is not a Window, leaves the screen
                        // open with nothing printed.
                        if (result == false)
                        {
                            Window win = parameter as Window;
                            if (win != null)
                            {
                                win.Close();
                            }
                        }
                    }
                    else
                    {
                        throw;
                    }
                }

                if (createdResult == true)
                {
                    var dialog = new PrintDialog();
                    // With default settings the dialog is never shown and the label prints with
                    // the dialog's initial printer settings; otherwise cancelling it returns
                    // without printing.
                    if (UseDefaultPrinterSettings == false)
                    {
                        var printResult = dialog.ShowDialog();
                        if (printResult != true)
                        {
                            return;
                        }
                    }

                    try
                    {
                        // Print failures are traced and swallowed, so the command ends normally
                        // without telling the user.
                        label.PrintDialog = dialog;
                        label.Print();
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex);
                    }
                }
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
