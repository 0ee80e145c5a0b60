using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    public class ChangeChassisIdViewModel : NotifyPropertyChanged
    {
        #region Fields
        private readonly IProductProfileManager productProfileManager;

        private string newChassisSerieText;

        private string newChassisSerieNumber;

        private IUserManager userManager;

        private ChassisId validChassisId;

        private IPhysicalNode selectedNode;

        private bool useCurrentChassis;

        private bool useNewChassis;

        private ICommand okButtonClickedCommand;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets or sets the user authorization manager.
        /// </summary>
        /// <value>
        /// The user authorization manager.
        /// </value>
        public IUserAuthorization UserAuthorizationManager { get; set; }

        /// <summary>
        /// Gets or sets the message text block.
        /// </summary>
        /// <value>
        /// The message text block.
        /// </value>
        public string MessageTextBlock { get; set; }

        /// <summary>
        /// Use current chassis identifier label.
        /// </summary>
        public string UseCurrentChassisIdLabel { get; set; }

        /// <summary>
        /// Product that will be updated.
        /// </summary>
        public IEswpsProduct Product { get; set; }

        #endregion Properties

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeChassisIdViewModel"/> class.
        /// </summary>
        /// <param name="productProfileManager">The product profile manager.</param>
        /// <param name="product">The product to be updated.</param>
        public ChangeChassisIdViewModel(IProductProfileManager productProfileManager, IEswpsProduct product, IUserManager userManager)
        {
            this.Product = product;
            this.productProfileManager = productProfileManager;
            this.userManager = userManager;
            this.UserAuthorizationManager = new UserAuthorizationWelvolio();
        }

        #endregion ctor

        #region Selecting new chassis id methods

        /// <summary>
        /// Gets or sets the valid nodes.
        /// </summary>
        public ObservableCollection<IPhysicalNode> ValidNodes { get; set; }

        /// <summary>
        /// Gets or sets the selected node.
        /// </summary>
        public IPhysicalNode SelectedNode
        {
            get
            {
                return this.selectedNode;
            }

            set
            {
                this.selectedNode = value;
                if (this.selectedNode != null)
                {
                    this.validChassisId = this.selectedNode.ChassisId;
                    this.EmptyChassisIdValues();
                }
                else
                {
                    this.validChassisId = null;
                }

                this.RaisePropertyChanged("SelectedNode");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [user authorized to enter chassis identifier].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [user authorized to enter chassis identifier]; otherwise, <c>false</c>.
        /// </value>
        public bool UserAuthorizedToEnterChassisId { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeChassisIdViewModel"/> class.
        /// </summary>
        /// <param name="productProfileManager"></param>
        /// <param name="product">The product.</param>
        /// <param name="validNodes">The valid nodes.</param>
        /// <param name="userAuthorizedToEnterChassisId">if set to <c>true</c> [user authorized to enter chassis identifier].</param>
        /// <param name="userManager"></param>
        public ChangeChassisIdViewModel(
            IProductProfileManager productProfileManager,
            IEswpsProduct product,
            IUserManager userManager,
            IEnumerable<IPhysicalNode> validNodes,
            bool userAuthorizedToEnterChassisId)
            : this(productProfileManager, product, userManager)
        {
           this.ValidNodes = new ObservableCollection<IPhysicalNode>(validNodes);
           this.UserAuthorizedToEnterChassisId = userAuthorizedToEnterChassisId;

            CreateMessageText(userManager.CurrentUser.IsDevelopmentUser || userManager.CurrentUser.IsDesignUser);
        }

        private void CreateMessageText(bool isDevelopmentOrDesignUser)
        {
            if (this.UserAuthorizedToEnterChassisId)
            {
                this.MessageTextBlock = isDevelopmentOrDesignUser
                                          ? UiTexts.msgChassisIdConflict_ChangeChassisId_Developer
                                          : UiTexts.msgChassisIdConflict_ChangeChassisId;
            }
            else
            {
                this.MessageTextBlock = isDevelopmentOrDesignUser
                                            ? UiTexts.msgChassisIdConflict_Developer
                                            : UiTexts.msgChassisIdConflict;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [use current chassis identifier].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use current chassis identifier]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCurrentChassis
        {
            get
            {
                return this.useCurrentChassis;
            }

            set
            {
                if (this.useCurrentChassis != value)
                {
                    this.useCurrentChassis = value;
                    if (this.useCurrentChassis)
                    {
                        this.validChassisId = this.Product.ChassisId;
                        this.EmptyChassisIdValues();
                        this.useNewChassis = !value;
                    }

                    this.RaisePropertyChanged(() => this.UseCurrentChassis);
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [use new chassis identifier].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use new chassis identifier]; otherwise, <c>false</c>.
        /// </value>
        public bool UseNewChassis
        {
            get
            {
                return this.useNewChassis;
            }

            set
            {
                if (this.useNewChassis != value)
                {
                    this.useNewChassis = value;
                    if (this.useNewChassis)
                    {
                        this.validChassisId = null;
                        this.EmptyChassisIdValues();
                        this.useCurrentChassis = !value;
                    }

                    this.RaisePropertyChanged(() => this.UseNewChassis);
                }
            }
        }

        /// <summary>
        /// Empty the chassis identifier values.
        /// </summary>
        private void EmptyChassisIdValues()
        {
            this.newChassisSerieNumber = string.Empty;
            this.newChassisSerieText = string.Empty;

            this.RaisePropertyChanged("NewChassisSerieNumber");
            this.RaisePropertyChanged("NewChassisSerieText");
        }

        #endregion Selecting new chassis id methods

        #region InitializeChangeChassisId

        /// <summary>
        /// Initializes the change chassis id. Creates texts and sets "Use current chassis Id" as default.
        /// </summary>
        public void InitializeChangeChassisId()
        {
            this.MessageTextBlock = string.Format(UiTexts.msgChangeChassisId, this.Product.ChassisId);
            this.UseCurrentChassisIdLabel = string.Format(UiTexts.lblUseCurrentChassisId, this.Product.ChassisId);
            this.UseCurrentChassis = true;
        }

        #endregion InitializeChangeChassisId

        #region InputFieldsAndValidate

        /// <summary>
        /// Gets or sets the new chassis serie text.
        /// </summary>
        public string NewChassisSerieText
        {
            get
            {
                return this.newChassisSerieText;
            }

            set
            {
                this.SelectedNode = null;
                this.newChassisSerieText = value;
            }
        }

        /// <summary>
        /// Gets or sets the new chassis serie number.
        /// </summary>
        public string NewChassisSerieNumber
        {
            get
            {
                return this.newChassisSerieNumber;
            }

            set
            {
                this.SelectedNode = null;
                this.newChassisSerieNumber = value;

                for (int i = value.Length - 1; i >= 0; i--)
                {
                    if (!Char.IsNumber(value[i]))
                    {
                        newChassisSerieNumber = newChassisSerieNumber.Remove(i, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Create a new chassis Id if valid.
        /// </summary>
        /// <returns></returns>
        private ChassisId CreateChassisId()
        {
            ChassisId chassisId = null;
            Tracer.TraceVerboseEntered();
            this.NewChassisSerieText = this.newChassisSerieText.Trim().ToUpper();
            this.NewChassisSerieNumber = this.newChassisSerieNumber.Trim().ToUpper();

            if ((string.IsNullOrEmpty(this.NewChassisSerieText))
                || (string.IsNullOrEmpty(this.NewChassisSerieNumber)))
            {
                MessageView.Show(MessageView.MessageType.Information, UiTexts.msgInvalidChassisId, UiTexts.strInformation);
            }
            else
            {
                chassisId = ChassisId.CreateIfValidChassisId(this.NewChassisSerieText, this.NewChassisSerieNumber);
                if (chassisId == null)
                {
                    var ex = new InvalidChassisIdException();
                    ((IErrorHandler)ErrorHandler.Instance).HandleException(ex, UiTexts.strError, UiTexts.msgInvalidChassisId);
                }
                else
                {
                    try
                    {
                        this.CheckNewChassisId(chassisId);
                    }
                    catch (Exception exc)
                    {
                        ((IErrorHandler)ErrorHandler.Instance).HandleException(exc);
                        chassisId = null;
                    }
                }
            }

            Tracer.TraceVerboseLeaving();
            return chassisId;
        }

        /// <summary>
        /// Validates the new chassis id.
        /// </summary>
        /// <param name="chassisId">The chassis identifier.</param>
        public void CheckNewChassisId(ChassisId chassisId)
        {
            Tracer.TraceVerboseEntered(chassisId);
            Tracer.TraceBusinessTask("Verifying if product is supported by system");

            var company = this.productProfileManager.GetCompany(chassisId.ChassisSeries);
            if (company == null)
            {
                Tracer.TraceBusinessTask("Product support verified - NOK");
                throw new ChassisSeriesNotRecognizedException();
            }

            // Validate if the user is authorized to perform any actions relating to the business area
            var authorizedCompanies = this.productProfileManager.GetCompanies(this.userManager.GetAuthorizedBusinessAreas());

            Tracer.TraceBusinessTask("Product support verified - OK");
            if (authorizedCompanies.Any(x => x.Id == company.Id))
            {
                var category = this.UserAuthorizationManager.GetCategory(this.userManager.CurrentUser.UserId, company.BusinessArea);

                if (string.IsNullOrEmpty(category))
                {
                    Tracer.TraceVerbose("Unauthorized. No user category could be found. The user is not authorized for " + company.Caption);
                    throw new UserNotAuthorizedForProductException();
                }
            }
            else
            {
                Tracer.TraceVerbose("Unauthorized. The partner is not authorized for " + company.Caption);
                throw new PartnerNotAuthorizedException();
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion InputFieldsAndValidate

        #region OkButtonClickedCommand

        /// <summary>
        /// The command to be executed when the user clicks the ok button
        /// </summary>
        public ICommand OkButtonClickedCommand
        {
            get
            {
                return this.okButtonClickedCommand ?? (this.okButtonClickedCommand = new DelegateCommand(this.ExecuteOkButtonClickedCommand, this.CanExecuteOkButtonClickedCommand));
            }
        }

        /// <summary>
        /// Determines whether this instance can execute ok button clicked command.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        private bool CanExecuteOkButtonClickedCommand(object obj)
        {
            return (!string.IsNullOrEmpty(newChassisSerieText)
                &&
                !string.IsNullOrEmpty(newChassisSerieNumber)
                || validChassisId != null);
        }

        /// <summary>
        /// Executes the ok button clicked command.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ExecuteOkButtonClickedCommand(object obj)
        {
            Tracer.TraceVerboseEntered();

            if (validChassisId == null)
            {
                validChassisId = this.CreateChassisId();
            }

            if (validChassisId != null)
            {
                this.Product.ChassisId = validChassisId;
                Tracer.TraceInformation("ChassisId: " + this.Product.ChassisId + " selected");

                this.ExecuteConfirmUpdateCommand();
            }

            Tracer.TraceVerboseLeaving();
        }
        #endregion OkButtonClickedCommand

        #region Event ConfirmUpdateCommandExecuted

        /// <summary>
        /// Occurs when   [update equipment].
        /// </summary>
        public event EventHandler ConfirmUpdateCommandExecuted;

        /// <summary>
        /// Executes the update equipment command.
        /// </summary>
        private void ExecuteConfirmUpdateCommand()
        {
            if (this.ConfirmUpdateCommandExecuted != null)
            {
                this.ConfirmUpdateCommandExecuted(this, new EventArgs());
            }
        }

        #endregion Event ConfirmUpdateCommandExecuted
    }
}
