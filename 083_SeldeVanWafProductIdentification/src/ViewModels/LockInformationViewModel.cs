namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Views;
    using SeldeVan.Waf.ProductIdentification.Ui.Views.Factories;
    using SeldeVan.Waf.Ui.Common.Threading;

    using CommonResx = SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

    /// <summary>
    /// <see cref="LockInformationViewModel"/> provides a model that can be used to present information about the current
    /// remote lock.
    /// </summary>
    public class LockInformationViewModel : NotifyPropertyChanged, ILockInformationViewModel
    {
        /// <summary>
        /// The  product manager.
        /// </summary>
        private readonly IProductManager productManager;

        /// <summary>
        /// The  user manager.
        /// </summary>
        private readonly IUserManager userManager;

        /// <summary>
        /// The  central configuration manager.
        /// </summary>
        private readonly ICentralConfigurationManager centralConfigurationManager;

        /// <summary>
        /// The  central node.
        /// </summary>
        private ICentralNode centralNode;

        /// <summary>
        /// The  view factory.
        /// </summary>
        private readonly IViewFactory viewFactory;

        /// <summary>
        /// The  error handler.
        /// </summary>
        private readonly IErrorHandler errorHandler;

        /// <summary>
        /// The  execution context.
        /// </summary>
        private readonly IExecutionContext executionContext;

        /// <summary>
        /// The  lazy remote software download state.
        /// </summary>
        private readonly Lazy<RemoteSoftwareDownloadState> lazyRemoteSoftwareDownloadState;

        /// <summary>
        /// The  lazy is user authorized to recall remote software download.
        /// </summary>
        private readonly Lazy<bool> lazyIsUserAuthorizedToRecallRemoteSoftwareDownload;

        /// <summary>
        /// The  lazy is recall available.
        /// </summary>
        private Lazy<bool> lazyIsRecallAvailable;

        /// <summary>
        /// Gets or sets CurrentProduct.
        /// </summary>
        public IEswpsProduct CurrentProduct { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LockInformationViewModel"/> class.
        /// </summary>
        /// <param name="currentProduct">The current product used.</param>
        /// <param name="productManager">The product manager.</param>
        /// <param name="userManager">The user manager.</param>
        /// <param name="centralConfigurationManager">The central configuration manager.</param>
        /// <param name="centralNode">The central node.</param>
        /// <param name="viewFactory">The view factory.</param>
        /// <param name="errorHandler">The error Handler.</param>
        /// <param name="executionContext">The execution context.</param>
        public LockInformationViewModel(IEswpsProduct currentProduct, IProductManager productManager, IUserManager userManager, ICentralConfigurationManager centralConfigurationManager, ICentralNode centralNode, IViewFactory viewFactory, IErrorHandler errorHandler, IExecutionContext executionContext)
        {
            Tracer.TraceVerboseEntered();
            if (currentProduct == null)
            {
                throw new ArgumentNullException("currentProduct");
            }

            if (productManager == null)
            {
                throw new ArgumentNullException("productManager");
            }

            if (userManager == null)
            {
                throw new ArgumentNullException("userManager");
            }

            if (centralConfigurationManager == null)
            {
                throw new ArgumentNullException("centralConfigurationManager");
            }

            if (centralNode == null)
            {
                throw new ArgumentNullException("centralNode");
            }

            if (viewFactory == null)
            {
                throw new ArgumentNullException("viewFactory");
            }

            if (errorHandler == null)
            {
                throw new ArgumentNullException("errorHandler");
            }

            if (executionContext == null)
            {
                throw new ArgumentNullException("executionContext");
            }

            this.CurrentProduct = currentProduct;
            this.productManager = productManager;
            this.userManager = userManager;
            this.centralConfigurationManager = centralConfigurationManager;
            this.centralNode = centralNode;
            this.viewFactory = viewFactory;
            this.errorHandler = errorHandler;
            this.executionContext = executionContext;

            this.RecallRemoteSoftwareDownloadCommand = new DelegateCommand(this.RecallRemoteSoftwareDownload, this.CanRecallRemoteSoftwareDownload);
            this.lazyRemoteSoftwareDownloadState = new Lazy<RemoteSoftwareDownloadState>(() => this.GetRemoteSoftwareDownloadState());
            this.lazyIsUserAuthorizedToRecallRemoteSoftwareDownload = new Lazy<bool>(() => this.IsAuthorizedToRecallRemoteSoftwareDownload());
            this.lazyIsRecallAvailable = new Lazy<bool>(() => this.GetIsRecallAvailable());
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets RecallRemoteSoftwareDownloadCommand.
        /// </summary>
        public ICommand RecallRemoteSoftwareDownloadCommand { get; private set; }

        /// <summary>
        /// The recall remote software download.
        /// </summary>
        private void RecallRemoteSoftwareDownload()
        {
            // Trace method enter.
            Tracer.TraceVerboseEntered();

            // Get locked nodes with Job id.
            string jobId = this.centralNode.LockStatus.JobId;
            string userid = this.centralNode.LockStatus.UserId;
            string partnerId = this.centralNode.LockStatus.PartnerId;
            IList<INode> lockedNodes = FilterLockedNodesByJobId(jobId, this.CurrentProduct.LogicalNodes);

            // Verify locked nodes exist, if not trace warning and return.
            if (lockedNodes == null || !lockedNodes.Any())
            {
                Tracer.TraceWarning("No jobs with id '{0}' were found.", jobId);
                return;
            }

            // Create the recall dialog.
            IDialog recallDialog = this.viewFactory.CreateRecallRemoteSoftwareDownloadDialog(new System.Collections.ObjectModel.ObservableCollection<INode>(lockedNodes));

            // Show the dialog.
            // Show dialog from UI thread through execution context.
            bool? result = null;
            this.executionContext.Invoke(() => result = recallDialog.ShowDialog());

            // Verify the dialog returned ok, if not return.
            if (result == null || !(bool)result)
            {
                return;
            }

            // Create the waiting dialog.
            IDialog waitDialog = this.viewFactory.CreateWaitingDialog();

            // Create variable for exception.
            Exception exception = null;

            // Start task for recalling software download and show waiting dialog on the UI thread.
            Task verifyDownloads = null;
            this.executionContext.Invoke(() =>
            {
            verifyDownloads = Task.Run(
                () =>
                {
                    try
                    {
                        // Recall the software.
                        this.PerformRecallRemoteSoftwareDownload(this.CurrentProduct, jobId, lockedNodes, userid, partnerId);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        // Close waiting dialog.
                        this.executionContext.Invoke(() => waitDialog.Close());
                    }
                });

            // Show waiting dialog.
            waitDialog.ShowDialog();
            });

            // Wait for task to finish.
            verifyDownloads.Wait();

            // Handle the exception if one occurred.
            if (exception != null)
            {
                this.errorHandler.HandleException(exception, CommonResx.UiTexts.hdrRecallPendingSoftwareDownloadFailed, CommonResx.UiTexts.msgRecallPendingSoftwareDownloadFailed);
            }

            this.lazyIsRecallAvailable = new Lazy<bool>(() => this.GetIsRecallAvailable());
            this.RaisePropertyChanged(() => this.IsRecallAvailable);
            CommandManager.InvalidateRequerySuggested();

            // Trace method leave.
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The can recall remote software download.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating the answer to the question about the user being able to recall remote software download.
        /// </returns>
        private bool CanRecallRemoteSoftwareDownload()
        {
            Tracer.TraceVerboseEntered();
            bool result = this.IsRecallAvailable;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// The is authorized to recall remote software download.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating the answer to the question about the user being authorized to recall remote software download.
        /// </returns>
        private bool IsAuthorizedToRecallRemoteSoftwareDownload()
        {
            Tracer.TraceVerboseEntered();
            string businessArea = this.CurrentProduct.Company.BusinessArea;

            bool result = this.userManager.IsAuthorizedToRecallRemoteSoftwareDownload(businessArea);
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// The get remote software download state.
        /// </summary>
        /// <returns>
        /// A <see cref="RemoteSoftwareDownloadState"/> value indicating the state of the remote software download.
        /// </returns>
        private RemoteSoftwareDownloadState GetRemoteSoftwareDownloadState()
        {
            Tracer.TraceVerboseEntered();
            RemoteSoftwareDownloadState result = this.productManager.GetRemoteSoftwareDownloadState();
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// The is truck physically connected.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating the truck being physically connected.
        /// </returns>
        private bool IsTruckPhysicallyConnected()
        {
            Tracer.TraceVerboseEntered();
            bool result = this.CurrentProduct.IsConnected;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// Get the recall availability.
        /// </summary>
        /// <returns>Returns true if recall is available.</returns>
        private bool GetIsRecallAvailable()
        {
            if (!this.IsRemoteLock())
            {
                return false;
            }

            if (!this.IsLockPendingOrder())
            {
                return false;
            }

            if (!this.IsTruckPhysicallyConnected())
            {
                return false;
            }

            if (!this.lazyIsUserAuthorizedToRecallRemoteSoftwareDownload.Value)
            {
                return false;
            }

            if (this.lazyRemoteSoftwareDownloadState.Value == RemoteSoftwareDownloadState.PendingSoftwarePackage)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets a value indicating whether the current remote lock exists.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating the answer to the question about the existing of a current remote lock.
        /// </returns>
        private bool IsRemoteLock()
        {
            Tracer.TraceVerboseEntered();

            bool result = this.CentralNode.LockStatus != null && this.CentralNode.LockStatus.IsRemote;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>
        /// The is lock pending order.
        /// </summary>
        /// <returns>
        /// A <see cref="bool"/> value indicating the answer to the question about the existing of a pending order for the current lock.
        /// </returns>
        private bool IsLockPendingOrder()
        {
            Tracer.TraceVerboseEntered();

            // NOTE: Only locks with state 'Delivered' are allowed to have pending order.
            bool result = this.CentralNode.LockStatus != null && this.CentralNode.LockStatus.LockState == NodeLockStatusEnum.Delivered;
            Tracer.TraceVerboseLeaving(result);
            return result;
        }

        /// <summary>Gets or sets the current Central Node.</summary>
        public ICentralNode CentralNode
        {
            get
            {
                return this.centralNode;
            }

            set
            {
                this.centralNode = value;
                this.lazyIsRecallAvailable = new Lazy<bool>(() => this.GetIsRecallAvailable());

                this.RaisePropertyChanged(() => this.CentralNode);
                this.RaisePropertyChanged(() => this.IsRecallAvailable);
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>Gets a value indicating whether recall is available.</summary>
        public bool IsRecallAvailable
        {
            get
            {
                return this.lazyIsRecallAvailable.Value;
            }
        }

        /// <summary>
        /// Filters all nodes with matching the expected job id.
        /// </summary>
        /// <param name="jobId">Expected job id.</param>
        /// <param name="nodes">All controller nodes that should be checked.</param>
        /// <returns>Collection with filtered nodes.</returns>
        private static IList<INode> FilterLockedNodesByJobId(string jobId, IList<INode> nodes)
        {
            // Trace method enter.
            Tracer.TraceVerboseEntered();

            // Filter nodes with the correct job id.
            List<INode> resultNodes = nodes.Where(node => node.CentralNode != null && node.CentralNode.IsLocked && node.CentralNode.LockStatus != null && node.CentralNode.LockStatus.JobId == jobId).ToList();

            // Create string with all node names.
            string resultNodeNames = string.Join(", ", resultNodes.Select(n => n.DefaultCaption).ToList());

            // Trace method leave.
            Tracer.TraceVerboseLeaving(resultNodeNames);
            return resultNodes;
        }

        /// <summary>
        /// Recall the remote software download and mark the recalled nodes of the current product as unlocked.
        /// </summary>
        /// <param name="product">Product that should be recalled.</param>
        /// <param name="jobId">Job id.</param>
        /// <param name="nodes">List of nodes that should be recalled.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="partnerId">The partner identifier.</param>
        private void PerformRecallRemoteSoftwareDownload(IEswpsProduct product, string jobId, IList<INode> nodes, string userId, string partnerId)
        {
            // Trace method enter.
            Tracer.TraceVerboseEntered();

            // Recall the remote software download on central configuration.
            this.centralConfigurationManager.RecallRemoteSoftwareDownload(product, jobId, nodes, userId, partnerId);

            // Refresh the product information to check that the locks have been removed.
            this.productManager.RefreshProductInformation(this.CurrentProduct, true);

            // Go through logical nodes in current product.
            foreach (INode currentProductNode in this.CurrentProduct.LogicalNodes)
            {
                // Go through recalled nodes.
                foreach (INode recalledNode in nodes)
                {
                    // Verify that current node short name is the default short name of recalled one.
                    if (recalledNode.DefaultShortName != null && recalledNode.DefaultShortName.Equals(currentProductNode.DefaultShortName, StringComparison.Ordinal))
                    {
                        // Set the Locked status to false as it has probably been updated
                        // since the refresh of central node was made and the result of that was cached in UI.
                        currentProductNode.CentralNode.LockStatus.Locked = false;
                    }
                }
            }

            // Reload data.
            this.CurrentProduct.ReloadData(this.CurrentProduct);

            // Trace method leave.
            Tracer.TraceVerboseLeaving();
        }
    }
}
