/*
 * Takes an input string that is either an XML fragment or a bare identifier and copies the
 * identifiers it holds onto the parameter administration view model. It then records an operation
 * mode and starts an asynchronous parameter read on that view model, navigating to it first if
 * needed. A failed read comes back through a continuation to HandleException. That method picks,
 * by exception type, whether to ask the user about a retry, retry at once, or close. Every retry
 * re-enters StartReadParameters with the stored mode, so the cycle repeats until the read succeeds
 * or the user declines. All closing goes through Close, which raises Closing only after
 * CheckIfOkToExit allows it.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
	/// <summary>
	/// The main view model class holding the sub views and delegating actions to the sub view models.
	/// </summary>
	internal class MainViewModel : NotifyPropertyChanged, IMainViewModel, IDisposable
	{
		/// <summary>
		/// The sub view model calling the parameter data interpreter.
		/// </summary>
		internal readonly IParameterAdministrationViewModel parameterAdministrationViewModel;

		private readonly SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager.IViewManager viewManager;
		private string operationNumber;
		private IErrorHandler errorHandler;
		/// <summary>
		/// Set by each entry method just before StartReadParameters and reused unchanged by every
		/// retry.
		/// </summary>
		private OperationMode mode;

		/// <summary>
		/// Gets or sets the operation number.
		/// </summary>
		/// <value>
		/// The operation number.
		/// </value>
		public string OperationNumber
		{
			// Never returns null or empty: an empty field is overwritten in place, so later setter
			// comparisons also see the filled-in value.
			get
			{
				// set a demo default value
				if (string.IsNullOrEmpty(operationNumber))
				{
					operationNumber = "17030-0";
				}
				return operationNumber;
			}
			set
			{
				// Setting null or empty stores it and raises the change, but the next read puts
				// the fixed value back.
				if (operationNumber != value)
				{
					operationNumber = value;
					RaisePropertyChanged(() => OperationNumber);
				}
			}
		}

		/// <summary>
		/// Gets the parameter administration view model.
		/// </summary>
		/// <value>
		/// The parameter administration view model.
		/// </value>
		public IParameterAdministrationViewModel AdministrationViewModel
		{
			get { return parameterAdministrationViewModel; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MainViewModel" /> class.
		/// </summary>
		/// <param name="initialViewModel">The always initial parameter administration view model.</param>
		/// <param name="viewManager">The view manager.</param>
		public MainViewModel(IParameterAdministrationViewModel initialViewModel, IViewManager viewManager)
			: this(initialViewModel, viewManager, ErrorHandler.Instance)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MainViewModel" /> class.
		/// </summary>
		/// <param name="initialViewModel">The initial view model.</param>
		/// <param name="viewManager">The view manager.</param>
		/// <param name="errorHandler">The error handler.</param>
		public MainViewModel(IParameterAdministrationViewModel initialViewModel, IViewManager viewManager, IErrorHandler errorHandler)
		{
			this.errorHandler = errorHandler;
			this.viewManager = viewManager;
			parameterAdministrationViewModel = initialViewModel;

			// The sub view model's close request goes through Close, so unsaved changes are
			// checked before Closing is raised.
			parameterAdministrationViewModel.CloseAction = () => Close();
		}

		/// <summary>
		/// Occurs when the MainViewModel requests the parent control to close.
		/// </summary>
		public event EventHandler Closing;

		/// <summary>
		/// True if in mode view. No communication with ECU.
		/// </summary>
		public bool IsViewMode { get; private set; }

		#region IMainViewModel Zugriffsmember

		/// <summary>
		/// Sets the parameters from the input xml and shows the first page in edit mode.
		/// </summary>
		/// <param name="input">The input xml string.</param>
		public void EditParameters(string input)
		{
			Tracer.TraceVerboseEntered();

			HandleInputData(input);

			this.mode = OperationMode.Edit;
			this.StartReadParameters();
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Sets the parameters from the input xml and shows the first page in view mode.
		/// </summary>
		/// <param name="input">The input xml string.</param>
		public void ViewParameters(string input)
		{
			Tracer.TraceVerboseEntered();

			// IsViewMode is only ever set to true here; the edit and simulator entry points do not
			// reset it.
			IsViewMode = true;
			HandleInputData(input);

			mode = OperationMode.View;
			StartReadParameters();
			Tracer.TraceVerboseLeaving();

		}
		
		/// <summary>
		/// Executes the specified function to enable the simulator mode.
		/// </summary>
		/// <param name="input">The input xml string.</param>
		public void RunSimulatorMode(string input)
		{
			Tracer.TraceVerboseEntered();

			HandleInputData(input);

			this.mode = OperationMode.Simulator;
			this.StartReadParameters();
			Tracer.TraceVerboseLeaving();
		}

		#endregion 

		internal void StartReadParameters()
		{
			Tracer.TraceVerboseEntered();

			// Skips navigation when the view model is already active, which is the case on every
			// retry.
			if (viewManager.ActiveViewModel != parameterAdministrationViewModel)
			{
				viewManager.NavigateTo(parameterAdministrationViewModel);
			}
				// The method returns without waiting for the read. Only a faulted task is handled;
				// success and cancellation pass with nothing done here.
				parameterAdministrationViewModel.ReadParametersAsync(mode).ContinueWith(readTask =>
			{
				if (readTask.IsFaulted)
				{
					Tracer.TraceVerbose(" an error happened during read - on continuewith mainview mode.");
					// Flatten merges nested aggregates, and InnerException keeps only the first of
					// possibly several exceptions.
					HandleException((readTask.Exception).Flatten().InnerException);
				}
			});

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Releases all resources used by the <see cref="MainViewModel" /> object.
		/// </summary>
		public void Dispose()
		{
			if (parameterAdministrationViewModel != null)
			{
				parameterAdministrationViewModel.Dispose();
			}
		}

		/// <summary>
		/// Null or empty input leaves both identifiers untouched. Trimmed input enclosed in '&lt;'
		/// and '&gt;' is parsed as XML; anything else becomes OperationId unchanged after trimming,
		/// e.g. " ABC " is stored as "ABC".
		/// </summary>
		internal void HandleInputData(string input)
		{
			Tracer.TraceVerboseEntered();

			XmlNode xmlNode = null;
			if (!string.IsNullOrEmpty(input))
			{
				Tracer.TraceVerbose("Input data: {0}", input);

				input = input.Trim();
				if (input.StartsWith("<") && input.EndsWith(">"))
				{
					try
					{
						XmlDocument x = new XmlDocument();
						// Stops the parser from fetching external resources that the input refers
						// to.
						x.XmlResolver = null;
						x.LoadXml(input);
						xmlNode = x.DocumentElement;

						string elementValue;
						// The value under the context-id tag goes to OperationId, while the
						// operation-id tag below goes to OperationNumber.
						if (TryGetElementValueForChildNode(xmlNode, Properties.Settings.Default.ContextIdTagName, out elementValue))
						{
							this.parameterAdministrationViewModel.OperationId = elementValue;
						}

						if (TryGetElementValueForChildNode(xmlNode, Properties.Settings.Default.OperationIdTagName, out elementValue))
						{
							this.OperationNumber = elementValue;
						}

					}
					catch (Exception ex)
					{
						// A parse failure is only traced: any identifier set before the failure
						// stays, and the caller still starts the read.
						Tracer.TraceException(ex);
					}
				}
				else
				{
					parameterAdministrationViewModel.OperationId = input;
				}
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// elementName is evaluated as an XPath expression relative to topNode. A missing node or
		/// an invalid expression gives false with a null value, and a match like "&lt;Id&gt; 42
		/// &lt;/Id&gt;" gives "42".
		/// </summary>
		private bool TryGetElementValueForChildNode(XmlNode topNode, string elementName, out string value)
		{
			try
			{
				XmlNode node = topNode.SelectSingleNode(elementName);
				if (node != null)
				{
					value = node.InnerText.Trim();
					return true;
				}

			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			value = null;
			return false;
		}

		private void Close()
		{
			// With no Closing subscriber, nothing happens and no confirmation is shown.
			if (Closing != null && CheckIfOkToExit())
			{
				Closing(this, null);
			}
		}

		/// <summary>
		/// Returns true when there is no parameter list or nothing is changed; otherwise the Yes/No
		/// answer decides, with the first button as default.
		/// </summary>
		internal bool CheckIfOkToExit()
		{
			if (AdministrationViewModel != null && AdministrationViewModel.AllParameters != null)
			{
				if (AdministrationViewModel.AllParameters.Any(p => p.IsChanged))
				{
					// The resource text holds literal backslash-n sequences, which become real
					// line breaks here.
					return this.viewManager.ShowUserMessageDialog(
						UserMessageType.Question, 
						UiTexts.msgExitQuestion_Hdr, 
						UiTexts.msgExitQuestion.Replace(@"\n", Environment.NewLine), 
						new YesNoButtonDefinition(DefaultAction.Button1));
				}
			}

			return true;
		}

		internal void HandleException(Exception exception)
		{
			// Yes retries the read in the same mode. No goes through Close, which may still ask
			// about unsaved changes and leave the view open.
			if (exception is Domains.Parameter.Exceptions.ProductNotConnectedException)
			{
				var dialogResult = this.errorHandler.HandleException(
					exception,
					UiTexts.msgProductNotConnectedRetryQuestion_Hdr,
					UiTexts.msgProductNotConnectedRetryQuestion,
					new YesNoButtonDefinition(),
					UserMessageType.Error);

				if (dialogResult.DialogResult)
				{
					StartReadParameters();
				}
				else
				{
					Close();
				}
			}
			else if (exception is Domains.Parameter.Exceptions.NewProductDetectedException)
			{
				var dialogResult = this.errorHandler.HandleException(
					exception,
					UiTexts.msgProductDiffRetryQuestion_Hdr,
					UiTexts.msgProductDiffRetryQuestion,
					new SeldeVan.Waf.Ui.Common.Entities.UserMessage.YesNoButtonDefinition());

				if (dialogResult.DialogResult)
				{
					StartReadParameters();
				}
				else
				{
					Close();
				}
			}
			else if (exception is Domains.Parameter.Exceptions.FailedToReadParametersException)
			{
				// This case and the next report the problem and retry without asking, so a product
				// that stays unreachable produces one message per attempt.
				this.errorHandler.HandleException(
					exception,
					UiTexts.msgNoCommunicationWithProduct_hdr,
					UiTexts.msgNoConnectionToProductKeyOff);
				StartReadParameters();
			}
			else if (exception is Domains.Parameter.Exceptions.ProductKeyOffException)
			{
				this.errorHandler.HandleException(
					exception,
					UiTexts.hdrNoCommunicationWithProduct,
					UiTexts.msgNoConnectionToProductKeyOff);
				StartReadParameters();
			}
			else
			{
				// Any other exception gets the handler's generic treatment and then leads to a
				// close attempt.
				this.errorHandler.HandleException(exception);
				Close();
			}
		}
	}
}
