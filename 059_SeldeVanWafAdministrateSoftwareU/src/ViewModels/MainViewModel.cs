/*
 * Drives the main software-administration screen: it loads the selected vehicle, checks the
 * current user's rights against it, offers campaign, software, accessory-kit and language orders,
 * runs each order through ESW and ISW (Android node) requests, downloads the result and reports
 * stored packages. Every user command goes through AsyncExecution, which runs one action at a time
 * on a pool thread and gates the others through ProcessingStatus. State-provider and adapter
 * callbacks only set refresh flags or start a refresh when idle. Most failures are routed to
 * ProcessException, which maps exception types to user messages and may retry the failed action.
 * Confirmations go out through the MessageSent event and block until the view answers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.AdministrateSoftware.Ui.Adapters;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions.PS;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Specifications;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.SecurityDomain.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.StateProviderDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.TechTool;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels.Commands;
using System.ComponentModel;
using Exceptions = SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Exceptions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels
{
    /// <summary>
    /// View model bound by the main window; it keeps the product, the four orderables and the
    /// stored software, and raises change notifications for each.
    /// </summary>
    public class MainViewModel : ObservableObject, INotifyMessage, IMainViewModel, IDisposable
    {
        /// <summary>
        /// Percentage read and written through DownloadProgress; only a change of value raises a
        /// notification.
        /// </summary>
        private int downloadProgress;
        /// <summary>
        /// Set once by Dispose; from then on most operations return at once without touching
        /// adapters.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// The order being processed, kept so that a failed download can retry Order with it;
        /// cleared after a successful download or a declined retry.
        /// </summary>
        private IOrderable currentOrderable;
        private ICommand searchProductCommand;
        private ICommand orderSoftwareCommand;
        private ICommand orderCampaignCommand;
        private ICommand orderAccessoryKitCommand;
        private ICommand orderLanguageCommand;
        private ICommand sendReportCommand;
        private ICommand expandButtonCommand;
        private ICommand addSubHardwareCommand;
        private ICommand removeSubHardwareCommand;
        private Product product;
        /// <summary>
        /// VIN of the last search, compared by CheckForProductSearchVINChanges to tell a new
        /// vehicle from a repeated search.
        /// </summary>
        private string previousProductSearchVIN;
        private OrderSoftware orderSoftware;
        private OrderCampaign orderCampaign;
        private OrderAccessoryKit orderAccessoryKit;
        private OrderLanguage orderLanguage;
        private StoredSoftware storedSoftware;
        private ProcessingStatus processingStatus;
        /// <summary>
        /// Set when the state provider reports a change while work is running; AsyncExecution
        /// checks it after the current action and refreshes then.
        /// </summary>
        private bool shouldRefreshProductInformation;
        /// <summary>
        /// Same deferral as above, for the stored-software list.
        /// </summary>
        private bool shouldRefreshStoredSoftware;
        /// <summary>
        /// Kept in a field so the ProductStatusChanged subscription made in the constructor stays
        /// tied to this adapter.
        /// </summary>
        private IProductServiceAdapter productServiceAdapter;

        #region Construct Method

        /// <summary>
        /// Performs the whole start-up in one lambda so that a connection failure can repeat all of
        /// it through ProcessException. It hooks stored-software reports to an async refresh,
        /// subscribes to product status events, loads the selected product and reads the stored
        /// software. Only the two connection exception types are caught here; any other exception
        /// leaves the constructor.
        /// </summary>
        public MainViewModel()
        {
            Action refreshSelectedProductInfo = () =>
                {
                    // Needs to be called first so it is constructed outside of the application domain
                    IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
                    // Reports raised by the ESWM adapter reload the stored packages on a pool
                    // thread; if another action is running, AsyncExecution ignores the request.
                    eswmAdapter.AfterStoredSoftwareReported += () =>
                    {
                        AsyncExecution(RefreshStoredSoftware);
                    };
                    productServiceAdapter = AdapterFactory.Create<IProductServiceAdapter>();
                    productServiceAdapter.RegisterStatusEvents();
                    productServiceAdapter.ProductStatusChanged += ProductStatusChanged;
                    Product = GetSelectedProduct();
                    RefreshStoredSoftware();
                };

            try
            {
                refreshSelectedProductInfo();
            }
            catch (Exceptions.ESW.VcsConnectionException ex)
            {
                ProcessException(ex, refreshSelectedProductInfo);
            }
            catch (ConnectionException ex)
            {
                ProcessException(ex, refreshSelectedProductInfo);
            }
        }

        #endregion

        #region DataBind

        // Global valid state
        public bool ProductIsVcsValid
        {
            // False whenever no product is loaded; the setter likewise does nothing without a
            // product and only notifies on a real change.
            get { return product != null && product.IsVcsValid; }
            set
            {
                if (product != null && product.IsVcsValid != value)
                {
                    product.IsVcsValid = value;
                    RaisePropertyChanged(() => ProductIsVcsValid);
                }
            }
        }

        /// <summary>
        /// Always notifies both Product and ProductIsVcsValid, even when the same instance is
        /// assigned again, because the validity flag is derived from the product.
        /// </summary>
        public Product Product
        {
            get { return product; }
            set
            {
                product = value;
                RaisePropertyChanged(() => Product);
                RaisePropertyChanged(() => ProductIsVcsValid);
            }
        }

        public int DownloadProgress
        {
            get
            {
                // Each read is traced, so the trace shows how often the binding polls the value.
                Tracer.TraceInformation("Download Progress: {0}%", downloadProgress);
                return downloadProgress;
            }
            set
            {
                if (downloadProgress != value)
                {
                    downloadProgress = value;
                    RaisePropertyChanged(() => DownloadProgress);
                }
            }
        }

        /// <summary>
        /// Set by DialogViewModelOnProgressError while the download dialog is open; Download reads
        /// it after the dialog closes to tell a failed download from a finished one, then clears
        /// it.
        /// </summary>
        private Error DownloadProgressError { get; set; }

        public OrderCampaign OrderCampaign
        {
            get { return orderCampaign; }
            set
            {
                // Reference comparison, so assigning an equal but different instance still
                // notifies; the same rule holds for the other orderable setters.
                if (ReferenceEquals(orderCampaign, value))
                {
                    return;
                }

                orderCampaign = value;
                RaisePropertyChanged(() => OrderCampaign);
            }
        }

        public OrderSoftware OrderSoftware
        {
            get { return orderSoftware; }
            set
            {
                if (ReferenceEquals(orderSoftware, value))
                {
                    return;
                }

                orderSoftware = value;
                RaisePropertyChanged(() => OrderSoftware);
            }
        }

        public OrderAccessoryKit OrderAccessoryKit
        {
            get { return orderAccessoryKit; }
            set
            {
                if (ReferenceEquals(orderAccessoryKit, value))
                {
                    return;
                }

                orderAccessoryKit = value;
                RaisePropertyChanged(() => OrderAccessoryKit);
                // Subscribes to every hardware part number item, and to every sub-hardware item,
                // so that editing a NewValue re-evaluates CanConfirmHardwareUpdate. Each main
                // HardwarePartNumber must be a HardwarePartNumberItem, or the Cast throws
                // InvalidCastException. Handlers are added each time a new kit instance is
                // assigned; items added later through AddSubHardware get their own handler there.
                if (orderAccessoryKit != null && orderAccessoryKit.NodesRequiringNewHardware != null)
                {
                    orderAccessoryKit.NodesRequiringNewHardware.Select(n => n.HardwarePartNumber)
                        .Cast<HardwarePartNumberItem>().ToList()
                        .ForEach(pn =>
                            {
                                pn.PropertyChanged +=
                                    (sender, args) =>
                                    {
                                        // GetMemberName yields the property name of NewValue, so
                                        // only changes to that property, not to others such as
                                        // Caption, trigger the re-evaluation.
                                        string memberName = ((ObservableObject)sender).GetMemberName(() => pn.NewValue);
                                        if (args.PropertyName == memberName)
                                        {
                                            RaisePropertyChanged(() => CanConfirmHardwareUpdate);
                                        }
                                    };
                            });
                    orderAccessoryKit.NodesRequiringNewHardware
                        .Where(node => node.HasSubHardware)
                        .Select(n => n.SubHardwareParts)
                        .ToList()
                        .ForEach(sub => sub.ToList().ForEach(sb => sb.PropertyChanged +=
                            (sender, args) =>
                            {
                                string memberName = ((ObservableObject)sender).GetMemberName(() => sb.NewValue);
                                if (args.PropertyName == memberName)
                                {
                                    RaisePropertyChanged(() => CanConfirmHardwareUpdate);
                                }
                            }));
                }
            }
        }

        public OrderLanguage OrderLanguage
        {
            get { return orderLanguage; }
            set
            {
                if (ReferenceEquals(orderLanguage, value))
                {
                    return;
                }

                orderLanguage = value;
                RaisePropertyChanged(() => OrderLanguage);
            }
        }

        public StoredSoftware StoredSoftware
        {
            get { return storedSoftware; }
            set
            {
                if (ReferenceEquals(storedSoftware, value))
                {
                    return;
                }

                storedSoftware = value;
                RaisePropertyChanged(() => StoredSoftware);
            }
        }

        public ProcessingStatus ProcessingStatus
        {
            get { return processingStatus; }
            set
            {
                if (processingStatus == value)
                {
                    return;
                }

                processingStatus = value;
                RaisePropertyChanged(() => ProcessingStatus);
            }
        }

        /// <summary>
        /// Backs the search command's can-execute; a search needs a product that passes its own
        /// local validation.
        /// </summary>
        public bool CanSearchProduct
        {
            get { return (Product != null && Product.IsLocallyValid); }
        }

        public bool CanOrderCampaign
        {
            get
            {
                return (OrderCampaign != null && OrderCampaign.IsValid());
            }
        }

        public bool CanOrderSoftware
        {
            get
            {
                return (OrderSoftware != null && OrderSoftware.IsValid());
            }
        }

        public bool CanOrderAccessoryKit
        {
            get
            {
                return (OrderAccessoryKit != null && OrderAccessoryKit.IsFilled());
            }
        }

        public bool CanOrderLanguage
        {
            get
            {
                return (OrderLanguage != null && OrderLanguage.IsValid());
            }
        }

        public bool CanSendReport
        {
            get
            {
                // True when at least one used package exists or an unused package has been flagged
                // ReportAsUnused; for example zero used and two unused of which one is flagged
                // gives true.
                return (StoredSoftware != null && StoredSoftware.UsedPackages.Union(StoredSoftware.UnusedPackages.Where(up => up.ReportAsUnused)).Any());
            }
        }

        public bool CanConfirmHardwareUpdate
        {
            get
            {
                // True when any main hardware item or any sub-hardware item has a non-empty
                // NewValue; both checks require NodesRequiringNewHardware to be non-null, which is
                // tested first.
                return OrderAccessoryKit != null && OrderAccessoryKit.NodesRequiringNewHardware != null &&
                       ((OrderMainHardware() || OrderSubHardware()));
            }
        }

        #endregion

        /// <summary>
        /// Commands are created on first read and cached, except ExpandAllButtonCommand below,
        /// which builds a new RelayCommand on every read.
        /// </summary>
        public ICommand ExpandButtonCommand =>
            expandButtonCommand ??
            (expandButtonCommand = new RelayCommand(rc => { ExpandButton_Click(rc as Node); }, rc => { return true; }));

        /// <summary>
        /// The toggle value arrives as the command parameter; anything that is not a bool becomes
        /// null and ExpandAllButton_Click then does nothing.
        /// </summary>
        public ICommand ExpandAllButtonCommand => new RelayCommand(rc =>
        {
            AsyncExecution(() =>
            {
                ExpandAllButton_Click(rc as bool?);
            });
        }, rc => { return true; });


        public ICommand SearchProductCommand
        {
            get
            {
                // Execution is wrapped in AsyncExecution, so a click while another action is
                // running is dropped; the can-execute delegates are re-queried when AsyncExecution
                // finishes.
                return searchProductCommand ??
                       (searchProductCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(() =>
                                {
                                    SearchProduct();
                                });
                            },
                            rc => { return CanSearchProduct; }));
            }
        }

        public ICommand OrderCampaignCommand
        {
            get
            {
                return orderCampaignCommand ??
                       (orderCampaignCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(() =>
                                {
                                    Order(OrderCampaign);
                                });
                            },
                            rc => { return CanOrderCampaign; }));
            }
        }

        public ICommand OrderSoftwareCommand
        {
            get
            {
                return orderSoftwareCommand ??
                       (orderSoftwareCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(() =>
                                {
                                    Order(OrderSoftware);
                                });
                            },
                            rc => { return CanOrderSoftware; }));
            }
        }

        public ICommand AddSubHardwareCommand =>
            addSubHardwareCommand ??
            (addSubHardwareCommand =
             new RelayCommand(rc => { AddSubHardware(rc as Node); }, rc => { return true; }));

        public ICommand RemoveSubHardwareCommand =>
            removeSubHardwareCommand ??
            (removeSubHardwareCommand =
             new RelayCommand(rc => { RemoveSubHardware(rc as HardwarePartNumberItem); }, rc => { return true; }));

        public ICommand OrderAccessoryKitCommand
        {
            get
            {
                return orderAccessoryKitCommand ??
                       (orderAccessoryKitCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(() =>
                                {
                                    Order(OrderAccessoryKit);
                                });
                            },
                            rc => { return CanOrderAccessoryKit; }));
            }
        }

        public ICommand OrderLanguageCommand
        {
            get
            {
                return orderLanguageCommand ??
                       (orderLanguageCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(() =>
                                {
                                    Order(OrderLanguage);
                                });
                            },
                            rc => { return CanOrderLanguage; }));
            }
        }

        public ICommand SendReportCommand
        {
            get
            {
                return sendReportCommand ??
                       (sendReportCommand =
                        new RelayCommand(
                            rc =>
                            {
                                AsyncExecution(SendReport);
                            },
                            rc => { return CanSendReport; }));
            }
        }

        #region Methods 

        /// <summary>
        /// The item removes itself from the sub-hardware list of the node it points back to;
        /// removal raises no CanConfirmHardwareUpdate notification here.
        /// </summary>
        private void RemoveSubHardware(HardwarePartNumberItem subHardware)
        {
            subHardware.Node.SubHardwareParts.Remove(subHardware);
        }

        /// <summary>
        /// Creates an empty, removable sub-hardware row ("-" as old value, no update choices) and
        /// hooks its NewValue changes to CanConfirmHardwareUpdate before adding it to the node.
        /// </summary>
        private void AddSubHardware(Node node)
        {
            HardwarePartNumberItem addHardware = new HardwarePartNumberItem()
            {
                IsRemoveAble = true,
                Caption = UiTexts.strSubHardware,
                Node = node,
                AvailableHardwareUpdates = new ObservableCollection<string>(),
                OldValue = "-"
            };
            addHardware.PropertyChanged +=
                (sender, args) =>
                {
                    string memberName = ((ObservableObject)sender).GetMemberName(() => addHardware.NewValue);
                    if (args.PropertyName == memberName)
                    {
                        RaisePropertyChanged(() => CanConfirmHardwareUpdate);
                    }
                };

            node.AddSubHardwareParts(addHardware);
        }

        private bool OrderMainHardware()
        {
            // Assumes every node in the list has a HardwarePartNumber; a node with a null part
            // number would throw here.
            return OrderAccessoryKit.NodesRequiringNewHardware.Any(n => !string.IsNullOrEmpty(n.HardwarePartNumber.NewValue));
        }

        private bool OrderSubHardware()
        {
            return
                OrderAccessoryKit.NodesRequiringNewHardware.Where(node => node.HasSubHardware)
                                               .Any(node => node.SubHardwareParts.Any(s => !string.IsNullOrEmpty(s.NewValue)));
        }

        private void ExpandButton_Click(Node item)
        {
            if (item == null)
                return;
            if (item.HasSubHardware)
            {
                //invert value
                item.ExpandedNode = !item.ExpandedNode;
            }
        }

        /// <summary>
        /// Sets ExpandedNode on every available software node that has sub-hardware to the given
        /// value; nodes without sub-hardware keep their state.
        /// </summary>
        private void ExpandAllButton_Click(bool? isExpanded)
        {
            if (!isExpanded.HasValue) 
                return;

            foreach (Node node in OrderSoftware.AvailableNodes.Select(t => new { t, node = t })
                .Where(a => a.node.HasSubHardware)
                .Select(a => a.t))
            {
                node.ExpandedNode = isExpanded.Value;
            }
        }

        /// <summary>
        /// Full search for the vehicle in the product field: resets everything tied to the previous
        /// vehicle, reads the product from the central source, registers a state-provider callback
        /// for the chassis, builds the orderables from the user's rights and reloads stored
        /// software. Any exception is passed to ProcessException with SearchProduct itself as the
        /// retry action.
        /// </summary>
        private void SearchProduct()
        {
            try
            {
                // Checked again here because the method is also called directly after download and
                // campaign confirmations, not only through the command.
                if (!CanSearchProduct)
                {
                    return;
                }
                CheckForProductSearchVINChanges();
                // Must run before the central read, so stale orderables and state-provider
                // callbacks from the previous vehicle are gone before new ones are registered.
                ClearOrderableInformation();

                Tracer.TraceVerbose("Requesting information for Product: '{0}'.", Product);
                Product localProduct = GetCentralProductInformation();
                IStateProviderAdapter stateProviderAdapter = AdapterFactory.Create<IStateProviderAdapter>();
                stateProviderAdapter.RegisterActionForChassisId(localProduct.ChassisId, CheckIfShouldRefreshProductInformation);
                Tracer.TraceInformation("Product: {0}", localProduct);
                Tracer.TraceInformation("Product Nodes: {0}", string.Join(", ", localProduct.CentralNodes
                                                                                           .Where(cn => cn != null && cn.NodeId != null)
                                                                                           .Select(cn => cn.ToString()).ToArray()));
                Tracer.TraceInformation("Product Business Area: {0}", localProduct.BusinessArea);
                Tracer.TraceInformation("Product Chassis Type: {0}", localProduct.ChassisType);

                SetOrderables(localProduct);
                RefreshStoredSoftware();

            }
            catch (Exception ex)
            {
                ProcessException(ex, SearchProduct);
            }
        }

        /// <summary>
        /// When the VIN differs from the previous non-empty search, the chassis id is replaced with
        /// a new empty one so the next lookup is made by VIN. The first search, an empty VIN or an
        /// unchanged VIN leave the chassis id as it is; the VIN is stored in every case.
        /// </summary>
        private void CheckForProductSearchVINChanges()
        {
            //If the VIN has changed and the Product is not empty
            if (Product.VIN != null && Product.VIN != string.Empty && // Not empty
                !string.IsNullOrEmpty(previousProductSearchVIN) && // Not first time Searching for
                Product.VIN != previousProductSearchVIN) // VIN has changed
            {
                //Reset Product to force re-retrieval from Central NODE
                Product.ChassisId = new ChassisId();
            }
            previousProductSearchVIN = Product.VIN;
        }

        private Product GetCachedProductInformation()
        {
            return GetCachedOrCentralProduct(VehicleDataSource.Cached);
        }

        /// <summary>
        /// Reads the product from the given source, then asks ESWM for its updates and enriches the
        /// result: business area from the company of the chassis series, Android flag per central
        /// node (with the serial number blanked for those nodes), product type id from company,
        /// architecture and model, and IsVcsValid set. Returns null when either the product service
        /// or ESWM returns nothing.
        /// </summary>
        private Product GetCachedOrCentralProduct(VehicleDataSource productSource)
        {
            Product localProduct = null;
            IProductServiceAdapter productServiceAdapter = AdapterFactory.Create<IProductServiceAdapter>();
            Product readProduct = productServiceAdapter.GetProduct(Product.ChassisId, Product.VIN,productSource);
            if (readProduct != null)
            {
                IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
                localProduct = eswmAdapter.GetProductUpdates(readProduct.ChassisId, Product.VIN, readProduct, false);
                // When Product is obtained from central we need to update the Business area from the library
                IProductProfileAdapter productProfileAdapter = AdapterFactory.Create<IProductProfileAdapter>();
                if (localProduct != null)
                {
                    int architectureType = (int) localProduct.ArchitectureType;
                    SeldeVan.Waf.ProductProfileService.Services.Company company =
                        productProfileAdapter.GetCompanyFromChassisSeries(readProduct.ChassisId);
                    localProduct.BusinessArea = company.BusinessArea;
                    foreach (Node t in localProduct.CentralNodes)
                    {
                        t.IsAndroidNode = localProduct.IsAndroidNode(t);
                        if (t.IsAndroidNode)
                        {
                            t.HardwarePartNumber.SerialNo = string.Empty;
                        }
                    }
                    localProduct.ProductTypeId = productProfileAdapter.GetProductTypeId(company, architectureType,
                        localProduct.ModelId);
                    localProduct.IsVcsValid = true;
                }
            }
            return localProduct;
        }

        /// <summary>
        /// Central read used by a search; unlike the cached path it marks the result valid without
        /// a null check, so a missing product ends in the caller's catch.
        /// </summary>
        private Product GetCentralProductInformation()
        {
            Product localProduct = GetCachedOrCentralProduct(VehicleDataSource.Central);
            localProduct.IsVcsValid = true;
            return localProduct;
        }

        /// <summary>
        /// Leaves the Product instance in place but marks it not VCS-valid, clears its errors and
        /// drops all four orderables, so the order panels disappear while the new search runs.
        /// </summary>
        private void ClearOrderableInformation()
        {
            ProductIsVcsValid = false;
            Product.ClearErrors();
            OrderCampaign = null;
            OrderSoftware = null;
            OrderAccessoryKit = null;
            OrderLanguage = null;

            // Clear StateProvider actions
            IStateProviderAdapter stateProviderAdapter = AdapterFactory.Create<IStateProviderAdapter>();
            // Removes every chassis callback, including the stored-software ones;
            // RefreshStoredSoftware registers those again at the end of the search.
            stateProviderAdapter.UnregisterAllActions();
        }

        /// <summary>
        /// The non-generic ProcessAuthorization throws when the user may not work on this chassis
        /// or product type; because it runs before any assignment, a refusal leaves the orderables
        /// null and Product unchanged.
        /// </summary>
        private void SetOrderables(Product localProduct)
        {
            User user = AdapterFactory.Create<IUserAdapter>().CurrentUser;
            UserAuthorization userAuthorization = user.GetUserAuthorization(localProduct.BusinessArea);
            if (userAuthorization.RestrictedToNodes != null && userAuthorization.RestrictedToNodes.Any())
            {
                Tracer.TraceInformation("List of Restricted To Nodes: {0}", string.Join(", ", userAuthorization.RestrictedToNodes.Select(i => i.ToString()).ToArray()));
            }

            ProcessAuthorization(localProduct, user);
            OrderCampaign = (OrderCampaign)ProcessAuthorization<OrderCampaign>(localProduct, user, null);
            // Only the software order is limited to the user's restricted nodes; the other
            // orderables receive null and ignore the restriction.
            OrderSoftware = (OrderSoftware)ProcessAuthorization<OrderSoftware>(localProduct, user, userAuthorization.RestrictedToNodes);
            OrderAccessoryKit = (OrderAccessoryKit)ProcessAuthorization<OrderAccessoryKit>(localProduct, user, null);
            OrderLanguage = (OrderLanguage)ProcessAuthorization<OrderLanguage>(localProduct, user, null);

            // Assigned last so the view sees the new product together with the orderables already
            // built for it.
            Product = localProduct;
        }

        /// <summary>
        /// Lighter refresh driven by state-provider callbacks: it reads the cached product rather
        /// than central data and rebuilds orderables and stored software; it does nothing before a
        /// product with a chassis id is loaded.
        /// </summary>
        private void RefreshLocalProductInformation()
        {
            Tracer.TraceVerbose("Refreshing information for Product: '{0}'.", Product);
            if (Product == null || Product.ChassisId == null)
            {
                return;
            }

            Product localProduct = GetCachedProductInformation();
            SetOrderables(localProduct);
            RefreshStoredSoftware();
        }

        /// <summary>
        /// Runs on the state provider's callback; when idle it starts the refresh itself, otherwise
        /// the flag makes AsyncExecution run it after the current action ends.
        /// </summary>
        private void CheckIfShouldRefreshProductInformation()
        {
            Tracer.TraceInformation("Checking to Refresh Product Information.");
            if (ProcessingStatus == ProcessingStatus.Idle)
            {
                AsyncExecution(RefreshLocalProductInformation);
            }
            else
            {
                shouldRefreshProductInformation = true;
            }
        }

        private void CheckIfShouldRefreshStoredSoftware()
        {
            Tracer.TraceInformation("Checking to Refresh Stored Software.");
            if (ProcessingStatus == ProcessingStatus.Idle)
            {
                AsyncExecution(RefreshStoredSoftware);
            }
            else
            {
                shouldRefreshStoredSoftware = true;
            }
        }

        /// <summary>
        /// Rejects the order when the user's type and the chassis type disagree: a design user
        /// needs a Design chassis, a development user a Development chassis, and for other users
        /// any chassis must be Normal or Development. It then requires the product type id to be in the user's
        /// restricted list, unless that list is null or empty. Both failures throw exceptions that
        /// ProcessException turns into authorization messages.
        /// </summary>
        private static void ProcessAuthorization(Product product, User user)
        {
            Tracer.TraceVerboseEntered();
            UserAuthorization userAuthorization = user.GetUserAuthorization(product.BusinessArea);
            string userType = userAuthorization.IsDesignUser ? "Design" : (userAuthorization.IsDevelopmentUser ? "Development" : "Normal");
            Tracer.TraceBusinessTask("Verifying if chassis type matches user type - Chassis Type: {0} – User Type: {1}", Enum.GetName(typeof (ChassisType), product.ChassisType), userType);
            if ((userAuthorization.IsDesignUser && product.ChassisType != ChassisType.Design)
                || (userAuthorization.IsDevelopmentUser && product.ChassisType != ChassisType.Development)
                || (!userAuthorization.IsDesignUser && product.ChassisType != ChassisType.Normal && product.ChassisType != ChassisType.Development))
            {
                Tracer.TraceBusinessTask("Chassis type matches user type - NOK");
                throw new Exceptions.ESW.UnauthorisedException(string.Format("User Type: {0} , Product.ChassisType: {1}", userType, product.ChassisType));
            }
            Tracer.TraceBusinessTask("Chassis type matches user type - OK");

            IList<string> restrictedToProductTypes = userAuthorization.RestrictedToProductIds;
            bool productTypeValid = ((restrictedToProductTypes == null) || (!restrictedToProductTypes.Any()) || (restrictedToProductTypes.Contains(product.ProductTypeId)));
            if (!productTypeValid)
            {
                string message = string.Format("Product TypeId: '{0}' , Restricted to Product Types: '{1}'.", product.ProductTypeId, String.Join(", ", restrictedToProductTypes.ToArray()));
                Tracer.TraceWarning(message);
                throw new Exceptions.ESW.UnauthorizedProductTypeException(message);
            }
            Tracer.TraceVerboseLeaving();
        }
        
        /// <summary>
        /// Order pipeline shared by all four order commands: serial-number confirmation for Android
        /// nodes on Replace, structural validation, accessory-kit refresh and confirmation, ESW
        /// request, ISW request, then download when either produced a job id. Any exception goes to
        /// ProcessException with a retry of this same order.
        /// </summary>
        private void Order(IOrderable orderable)
        {
            if (isDisposed)
            {
                return;
            }

            try
            {
                // Stored before any step that can fail so Download's error path can retry the same
                // order.
                currentOrderable = orderable;

                if (orderable.Operation == Operation.Replace)
                {
                    // Each Android node asks the user to confirm its serial number; Any stops at
                    // the first refusal, so later nodes are not asked and the order ends without a
                    // message.
                    if (orderable.Nodes.Where(node => node.IsAndroidNode).Any(androidNode => !ValidateSerialNumber(androidNode)))
                    {
                        return;
                    }
                }

                ValidateOrder(orderable);
                // Passed by ref because for kits the orderable is replaced by the kit information
                // fetched from ESWM, and the rest of the pipeline must use that fetched kit.
                if (!ProcessAccessoryKit(ref orderable))
                {
                    return;
                }

                string eswJobId = ProcessEsw(orderable);
                string iswJobId = ProcessIsw(orderable);

                Tracer.TraceInformationTM("MainViewModel", "Order", "eswJobId.HasValue {0} ; iswJobId.HasValue{1}",string.IsNullOrEmpty(eswJobId), string.IsNullOrEmpty(iswJobId));
                // Either job id alone is enough; ISW can yield a job even when ESW returned null,
                // and Download receives null for the missing one.
                if (eswJobId != null || iswJobId != null)
                {
                    Download(eswJobId, iswJobId);
                }

                Tracer.TraceBusinessTask("ESW requested and obtained - OK");
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("ESW requested and obtained - NOK");
                ProcessException(ex, () => Order(orderable));
            }            
        }

        /// <summary>
        /// Asks ESWM for the software status of the order, shows the unsupported-software notice if
        /// flagged, asks for confirmation of chargeable items, then decides from the remaining
        /// status. Returns the job id only when every step agrees; a declined chargeability dialog
        /// or a status that stops the order gives null.
        /// </summary>
        private string ProcessEsw(IOrderable orderable)
        {
            Tracer.TraceVerboseEntered();   
            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            SoftwareStatusResponse softwareStatusResponse = eswmAdapter.GetSoftwareStatus(orderable, Product);
            Tracer.TraceVerboseEnteredTM("MainViewModel", "ProcessEsw", "softwareStatusResponse : {0}", string.IsNullOrEmpty(softwareStatusResponse.JobId));

            ProcessSoftwareNotSupported(softwareStatusResponse);
            if (!ProcessChargeableItems(softwareStatusResponse))
            {
                return null;
            }

            if (ProcessSoftwareStatus(orderable, softwareStatusResponse.SoftwareStatus))
            {
                return softwareStatusResponse.JobId;
            }

            return null;
        }

        /// <summary>
        /// Only the first Android node of the order is sent to the product update service; without
        /// one, or when the service says no update is required, no ISW job is returned.
        /// </summary>
        private string ProcessIsw(IOrderable orderable)
        {
            Tracer.TraceVerboseEntered();
            Node androidNode = orderable.Nodes.FirstOrDefault(node => node.IsAndroidNode);
            if (androidNode == null)
            {
                return null;
            }

            IProductUpdateAdapter productUpdatesAdapter = AdapterFactory.Create<IProductUpdateAdapter>();
            ProductUpdatesResponse productUpdatesResponse = productUpdatesAdapter.GetProductUpdates(androidNode, product);
            Tracer.TraceVerboseEnteredTM("MainViewModel", "ProcessIsw", "productUpdatesResponse.JobId : {0}",string.IsNullOrEmpty(productUpdatesResponse.JobId));

            if (!productUpdatesResponse.IsUpdateRequired)
            {
                return null;
            }

            return productUpdatesResponse.JobId;
        }

        private bool ValidateSerialNumber(Node androidNode)
        {
            return ConfirmDialog(androidNode, DialogMessageType.ValidateSerialNumber);
        }

        /// <summary>
        /// Reports stored packages: the ReportAsUnused choices made on the displayed list are
        /// copied onto a freshly read list, then ISW reports, ESW cancellations and all pending
        /// ESWM reports are sent. Afterwards used packages and reported unused packages are dropped
        /// locally, the list is republished and the software order is rebuilt from central data.
        /// </summary>
        private void SendReport()
        {
            if (isDisposed)
            {
                return;
            }

            try
            {
                // Store a list with only unused reported as unused packages
                StoredSoftware storedSoftware = GetStoredSoftware();
                // With nothing stored at all, the displayed list is cleared so the report command
                // becomes disabled.
                if (storedSoftware == null || !storedSoftware.UnusedPackages.Any() && !storedSoftware.UsedPackages.Any())
                {
                    Tracer.TraceWarning("SendReport called but no stored software to report");
                    StoredSoftware = null;
                    return;
                }

                // Taken from the displayed StoredSoftware property, whose packages carry the
                // user's checkbox choices, not from the freshly read local list.
                List<Package> usedPackagesThatMustBeReportedAsUnused =
                    StoredSoftware.UnusedPackages.Where(x => x.ReportAsUnused).ToList();

                //Let the user control if reporting also used package as unused
                List<Package> reportedUsedPackagesAsUnused =
                    storedSoftware.UnusedPackages.Where(usedPackagesThatMustBeReportedAsUnused.Contains).ToList();
                reportedUsedPackagesAsUnused.ForEach(item =>
                    {
                        item.ReportAsUnused = true;
                    });
                TraceBusinessTaskReportStoredSoftware(storedSoftware);

                ReportAsUnusedIsw(storedSoftware);
                CancelReportedAsUnusedEsw(storedSoftware);
                SendAllReports();
                storedSoftware.ClearUsedPackages();
                storedSoftware.RemoveUnusedPackages(storedSoftware.UnusedPackages.Where(p => p.ReportAsUnused));
                StoredSoftware = storedSoftware;
                // Command availability depends on the stored software, so the requery is forced on
                // the UI thread; Application.Current is null outside a running WPF application.
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(CommandManager.InvalidateRequerySuggested);
                }
                UpdateOrderSoftware();
                Tracer.TraceBusinessTask("Stored software reported - OK");
            }
            catch (Exception ex)
            {
                Tracer.TraceBusinessTask("Stored software reported - NOK");
                ProcessException(ex, SendReport);
            }
        }

        private void ReportAsUnusedIsw(StoredSoftware ss)
        {
            IProductUpdateAdapter productUpdateAdapter = AdapterFactory.Create<IProductUpdateAdapter>();
            productUpdateAdapter.ReportProductUpdatesAsUnused(ss,null);
        }

        private void CancelReportedAsUnusedEsw(StoredSoftware ss)
        {
            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            eswmAdapter.CancelReportedAsUnused(ss);
        }

        private void SendAllReports()
        {
            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            eswmAdapter.SendAllReports();
        }

        private void TraceBusinessTaskReportStoredSoftware(StoredSoftware ss)
        {
            // Doubled braces are literal braces in string.Format; one flagged unused Update
            // package and one used Refresh package give "Reporting stored software - {List:
            // [Update - Unused], [Refresh - Used]}".
            string logDescription = string.Format("Reporting stored software - {{List: {0}}}",
                string.Join(", ",
                    ss.UnusedPackages.Where(u => u.ReportAsUnused)
                        .Select(i => new Tuple<string, string>(i.Operation.ToString(), "Unused"))
                        .Concat(ss.UsedPackages.Select(i => new Tuple<string, string>(i.Operation.ToString(), "Used")))
                        .Select(i => string.Format("[{0} - {1}]", i.Item1, i.Item2))
                    )
                );
            Tracer.TraceBusinessTask(logDescription);
        }

        /// <summary>
        /// Rebuilds only the software order from a fresh central read, so the node list and allowed
        /// operations match the vehicle after programming; Product and the other orderables stay as
        /// they were.
        /// </summary>
        private void UpdateOrderSoftware()
        {
            if (product.IsLocallyValid)
            {
                Product localProduct = GetCachedOrCentralProduct(VehicleDataSource.Central);
                localProduct.IsVcsValid = true;
                User user = AdapterFactory.Create<IUserAdapter>().CurrentUser;
                UserAuthorization userAuthorization = user.GetUserAuthorization(localProduct.BusinessArea);
                OrderSoftware = (OrderSoftware)ProcessAuthorization<OrderSoftware>(localProduct, user, userAuthorization.RestrictedToNodes);
            }
        }

        /// <summary>
        /// Swaps the stored-software list while keeping state-provider callbacks in step with it:
        /// callbacks for the chassis ids of the old packages are removed, the list is reloaded, and
        /// one callback per distinct chassis id of the new packages is registered. Null package
        /// lists are treated as empty and packages without a chassis id are skipped.
        /// </summary>
        private void RefreshStoredSoftware()
        {
            IStateProviderAdapter stateProviderAdapter = AdapterFactory.Create<IStateProviderAdapter>();

            if (StoredSoftware != null)
            {
                ObservableCollection<Package> usedPackages = StoredSoftware.UsedPackages ?? new ObservableCollection<Package>();
                ObservableCollection<Package> unusedPackages = StoredSoftware.UnusedPackages ?? new ObservableCollection<Package>();
                List<ChassisId> chassisIds = (from package in usedPackages.Concat(unusedPackages)
                                              where (package != null) && (package.ChassisId != null)
                                              select package.ChassisId).Distinct().ToList();
                foreach (ChassisId chassisId in chassisIds)
                {
                    stateProviderAdapter.UnregisterActionForChassisId(chassisId, CheckIfShouldRefreshStoredSoftware);
                }                
            }
            StoredSoftware = GetStoredSoftware();
            if (StoredSoftware != null)
            {
                ObservableCollection<Package> usedPackages = StoredSoftware.UsedPackages ?? new ObservableCollection<Package>();
                ObservableCollection<Package> unusedPackages = StoredSoftware.UnusedPackages ?? new ObservableCollection<Package>();
                List<ChassisId> chassisIds = (from package in usedPackages.Concat(unusedPackages)
                                              where (package != null) && (package.ChassisId != null)
                                              select package.ChassisId).Distinct().ToList();
                foreach (ChassisId chassisId in chassisIds)
                {
                    stateProviderAdapter.RegisterActionForChassisId(chassisId, CheckIfShouldRefreshStoredSoftware);
                }
            }
            // Cleared here as well as in AsyncExecution, because a direct call has already done
            // the deferred work.
            shouldRefreshStoredSoftware = false;
        }

        /// <summary>
        /// Never returns null: a disposed model, a missing selection, an unavailable product (only
        /// traced) or any other failure (reported, without retry) all yield an empty Product.
        /// </summary>
        private Product GetSelectedProduct()
        {
            if (isDisposed)
            {
                return new Product();
            }

            try
            {
                IProductServiceAdapter productServiceAdapter = AdapterFactory.Create<IProductServiceAdapter>();
                Product selectedProduct = productServiceAdapter.GetSelectedProduct();
                
                return selectedProduct ?? new Product();
            }
            catch (Exceptions.PS.ProductNotAvailableException ex)
            {
                Tracer.TraceWarning("Failed to get selected Product: '{0}'", ex.Message);
            }
            catch (Exception ex)
            {
                ProcessException(ex, null);
            }
            return new Product();
        }

        /// <summary>
        /// Merges the two stores into one list: ESWM stored software is the base and ISW product
        /// updates are folded into its unused and used lists. Returns null once disposed.
        /// </summary>
        private StoredSoftware GetStoredSoftware()
        {
            if (isDisposed)
            {
                return null;
            }

            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            StoredSoftware eswmStoredSoftware = eswmAdapter.GetStoredSoftware();

            IProductUpdateAdapter productUpdateAdapter = AdapterFactory.Create<IProductUpdateAdapter>();
            StoredProductUpdatesResponse iswStoredSoftware = productUpdateAdapter.GetStoredProductUpdates(null);

            UpdatePackagesToStoredSoftware(eswmStoredSoftware.UnusedPackages, iswStoredSoftware.UnusedPackages);
            UpdatePackagesToStoredSoftware(eswmStoredSoftware.UsedPackages, iswStoredSoftware.UsedPackages);

            return eswmStoredSoftware;
        }

        /// <summary>
        /// An ISW package matching an ESWM package only lends it its ISW job id; an unmatched one
        /// is appended to the list. A null ISW list leaves the ESWM list untouched.
        /// </summary>
        private void UpdatePackagesToStoredSoftware(ObservableCollection<Package> storedSoftwarePackages,
            List<Package> iswPackages)
        {
            if (iswPackages == null)
            {
                return;
            }

            foreach (Package iswPackage in iswPackages)
            {
                Package storedSoftwarePackage = GetStoredSoftwarePackage(storedSoftwarePackages, iswPackage);

                if (storedSoftwarePackage == null)
                {
                    storedSoftwarePackages.Add(iswPackage);
                }
                else
                {
                    storedSoftwarePackage.IswJobId = iswPackage.IswJobId;
                }
            }
        }

        /// <summary>
        /// A match needs the same chassis id and a shared node with the ISW package's first
        /// affected control unit. The ISW package must list at least one control unit or First
        /// throws, and more than one match makes SingleOrDefault throw.
        /// </summary>
        private Package GetStoredSoftwarePackage(ObservableCollection<Package> storedSoftwarePackages,
            Package iswPackage)
        {
            Node iswNode = iswPackage.AffectedControlUnits.First().Node;

            return storedSoftwarePackages.SingleOrDefault(
                p => p.ChassisId.Equals(iswPackage.ChassisId) &&
                     p.AffectedControlUnits.FirstOrDefault(
                         a => a.Node.Equals(iswNode)) != null);
        }

        /// <summary>
        /// Leaves non-kit orders untouched and returns true. For a kit it fetches the kit
        /// information for the current product; when new hardware is needed, it copies description
        /// and part number from the product's matching central nodes, fetches descriptions still
        /// missing from the product service, publishes the kit and asks the user to confirm.
        /// Returns false when disposed or when the confirmation is declined.
        /// </summary>
        private bool ProcessAccessoryKit(ref IOrderable orderable)
        {
            if (isDisposed)
            {
                return false;
            }

            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            IProductServiceAdapter productServiceAdapter = AdapterFactory.Create<IProductServiceAdapter>();

            OrderAccessoryKit orderAccessoryKit = orderable as OrderAccessoryKit;
            //Update now accessory kit information after update
            //For technical reasons we need Product information in scenarios like Normal as Service and Service as Normal
            if (orderAccessoryKit != null)
            {
                OrderAccessoryKit orderAccessoryKitResult = eswmAdapter.GetKitInformation(orderAccessoryKit.KitNumber, Product);
                if (orderAccessoryKitResult.NodesRequiringNewHardware != null && orderAccessoryKitResult.NodesRequiringNewHardware.Count > 0)
                {
                    // Pairs product nodes with kit nodes through ==, across both the plain kit
                    // nodes and those needing new hardware; nodes with sub-hardware are also
                    // expanded so their rows show.
                    var resultNodes = (from pn in Product.CentralNodes
                                                     from akn in orderAccessoryKitResult.Nodes.Concat(orderAccessoryKitResult.NodesRequiringNewHardware)
                                                     where pn == akn
                                                     select new { ProductNode = pn, OrderAccessoryKitNode = akn }).ToList();
                    resultNodes.ForEach(
                        n =>
                        {
                            n.OrderAccessoryKitNode.Description = n.ProductNode.Description;
                            n.OrderAccessoryKitNode.HardwarePartNumber = n.ProductNode.HardwarePartNumber;
                            n.OrderAccessoryKitNode.ExpandedNode = n.OrderAccessoryKitNode.HasSubHardware;
                        });

                    List<Node> missingNodes = (from hpn in orderAccessoryKitResult.NodesRequiringNewHardware where String.IsNullOrEmpty(hpn.Description) select hpn).ToList();
                    if (missingNodes.Any())
                    {
                        List<Node> nodes = productServiceAdapter.GetNodeInformation(Product, missingNodes.ToArray()).Distinct().ToList();

                        var resultMissingNodes = (from n in missingNodes
                                                      from mn in nodes
                                                      where n == mn
                                                      select new { n, mn }).ToList();
                        resultMissingNodes.ForEach(n => n.n.Description = n.mn.Description);
                    }

                    // Assigning through the property hooks the NewValue handlers before the dialog
                    // opens, so the confirm button reacts to the user's entries.
                    OrderAccessoryKit = orderAccessoryKitResult;

                    if (!ConfirmDialog(this, DialogMessageType.AccessoryKit))
                    {
                        return false;
                    }
                }
                // Also reached when no new hardware is needed, so every kit order continues with
                // the fetched kit rather than the one typed in.
                orderable = orderAccessoryKitResult;
            }
            return true;
        }

        /// <summary>
        /// Chargeable items need an explicit yes from the user; with none, or once disposed, the
        /// order continues.
        /// </summary>
        private bool ProcessChargeableItems(SoftwareStatusResponse softwareStatusResponse)
        {
            if (isDisposed)
            {
                return true;
            }
            Tracer.TraceBusinessTask("Verifying chargeability information");

            if (softwareStatusResponse.ChargeabilityItems != null && softwareStatusResponse.ChargeabilityItems.Count > 0)
            {
                Tracer.TraceBusinessTask("Chargeability information verified - OK - {0}", string.Join(", ", softwareStatusResponse.ChargeabilityItems.Select(ci => ci.PartNo)));
                return ConfirmDialog(softwareStatusResponse, DialogMessageType.ChargeabilityItems);
            }
            Tracer.TraceBusinessTask("Chargeability information verified - OK - No Chargeable Items");
            return true;
        }

        private void ProcessSoftwareNotSupported(SoftwareStatusResponse softwareStatusResponse)
        {
            if (isDisposed)
            {
                return;
            }
            Tracer.TraceBusinessTask("Verifying if ESW is supported by Product Interface");
            // SoftwareStatus is tested as a bit flag; when the not-supported bit is set it is
            // removed before the switch in ProcessSoftwareStatus, so a status of RequiresDownload
            // plus SoftwareNotSupported continues as plain RequiresDownload after the notice.
            if ((softwareStatusResponse.SoftwareStatus & SoftwareStatus.SoftwareNotSupported) !=
                SoftwareStatus.SoftwareNotSupported)
            {
                Tracer.TraceBusinessTask("ESW support verified - OK");
                return;
            }

            Tracer.TraceBusinessTask("ESW support verified - NOK");
            softwareStatusResponse.SoftwareStatus = softwareStatusResponse.SoftwareStatus &
                                                    ~SoftwareStatus.SoftwareNotSupported;
            SendMessage(UserMessageType.Information, true, UiTexts.hdrUnsupportedSoftware,
                UiTexts.msgUnsupportedSoftware, null);
        }

        /// <summary>
        /// Decides whether the ESW job proceeds: download-needed and cached continue, no-update
        /// asks the user, committed changes end the order, withdrawn software asks for
        /// confirmation. Any other value, including combinations of flags left after the
        /// unsupported bit is removed, throws ArgumentOutOfRangeException.
        /// </summary>
        private bool ProcessSoftwareStatus(IOrderable orderable, SoftwareStatus softwareStatus)
        {
            if (isDisposed)
            {
                return false;
            }

            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseTM("MainViewModel", "ProcessSoftwareStatus", "softwareStatus : {0}",softwareStatus);

            switch (softwareStatus)
            {
                case SoftwareStatus.RequiresDownload:
                case SoftwareStatus.Cached:
                    return true;
                case SoftwareStatus.NoUpdateAvailable:
                    return ProcessSoftwareStatusNoUpdateAvailable(orderable);
                case SoftwareStatus.ChangesCommitted:
                    ProcessSoftwareStatusChangesCommitted(orderable);
                    return false;
                case SoftwareStatus.Withdrawn:
                    return ProcessSoftwareStatusWithdrawn();
                default:
                    throw new ArgumentOutOfRangeException(string.Format("SoftwareStatus Not supported: {0}", softwareStatus));
            }
        }

        private bool ProcessSoftwareStatusNoUpdateAvailable(IOrderable orderable)
        {
            // Lists one node description per line for the warning; the message's default option is
            // yes, and the user's answer decides whether the order still continues.
            string products = string.Join(string.Empty,
                orderable.Nodes.Select(n => string.Format("{0}{1}", n.Description, Environment.NewLine)).ToArray());
            bool result = SendMessage(UserMessageType.Warning, true, UiTexts.hdrNoUpdateAvailable,
                            string.Format(UiTexts.msgNoUpdateAvailable, Environment.NewLine, products), null);

            return result;
        }

        /// <summary>
        /// For a campaign, a yes starts a new search on this same thread and a no clears the
        /// product. For other orders, a yes keeps the product shown and a no clears it.
        /// </summary>
        private void ProcessSoftwareStatusChangesCommitted(IOrderable orderable)
        {
            Tracer.TraceVerboseEntered("MainViewModel", "ProcessSoftwareStatusChangesCommitted");
            if (orderable is OrderCampaign)
            {
                bool clear = SendMessage(UserMessageType.Confirmation, false,
                    UiTexts.hdrNoProgrammingRequiredForCampaign,
                    UiTexts.msgNoProgrammingRequiredForCampaign, null);

                if (clear)
                {
                    SearchProduct();
                    return;
                }
            }
            else
            {
                bool clear = SendMessage(UserMessageType.Confirmation, false, UiTexts.hdrOrderOperations,
                    UiTexts.msgOrderOperations, null);
                if (clear)
                {
                    return;
                }
            }
            Clear();
        }

        private bool ProcessSoftwareStatusWithdrawn()
        {
            bool result = SendMessage(UserMessageType.Confirmation, true, UiTexts.hdrPerformSoftwareUpdate,
                            UiTexts.msgPerformSoftwareUpdate, null);


            return result;
        }

        /// <summary>
        /// Shows the download dialog and acts on its outcome: success leads to a completion message
        /// and a stored-software refresh, a progress error retries the current order, and
        /// cancelling a download with ISW content reports the ISW job unused and cancels the ESW
        /// job. The stored progress error is cleared in every case.
        /// </summary>
        private void Download(string eswJobId, string iswJobId)
        {
            if (isDisposed)
            {
                return;
            }

            try
            {
                DownloadDialogViewModel dialogViewModel = new DownloadDialogViewModel(eswJobId, iswJobId);
                dialogViewModel.ProgressError += DialogViewModelOnProgressError;

                // We ask the download function to grab Software, not ask the download function to map to the final location
                if (!dialogViewModel.IsIswIncluded)
                {
                    dialogViewModel.DownloadEsw();
                }

                bool result = ConfirmDialog(dialogViewModel, DialogMessageType.DownloadSoftware);
                dialogViewModel.StopDriveWatcher();
                // The error field is filled by DialogViewModelOnProgressError during the dialog,
                // so a non-null value means the download failed even if the dialog reported
                // success.
                bool connectionAllowance = DownloadProgressError != null;

                if (result && !connectionAllowance)
                {
                    // A single-node vehicle needs no choice about keeping the product, so it is
                    // cleared after the notice.
                    if (Product.IsSingleNode)
                    {
                        SendMessage(UserMessageType.Information, false,
                            UiTexts.hdrDownloadComplete, UiTexts.msgDownloadCompleteSingleECU, null);
                        Clear();
                    }
                    else
                    {
                        DownloadSuccesfullConfirmed(dialogViewModel.CopyIsw);
                    }
                    RefreshStoredSoftware();
                    currentOrderable = null;
                }
                else if (connectionAllowance)
                {
                    DownloadProgressError = null;
                    // Clears the error before retrying, otherwise the retried Download would again
                    // take this branch.
                    Order(currentOrderable);
                }
                else if (dialogViewModel.IsIswIncluded)
                {
                    List<string> pJobIds = new List<string> { iswJobId };
                    ReportAsUnusedIsw(pJobIds);

                    string[] eJobIds = { eswJobId };
                    Cancel(eJobIds);
                }
            }
            catch (Exception ex)
            {
                // Retries with the remembered order rather than the job ids, so a failing download
                // requests its software again.
                IOrderable retryOrderable = currentOrderable;
                ProcessException(ex, () => Order(retryOrderable));
            }
            finally
            {
                DownloadProgressError = null;
            }
        }

        /// <summary>
        /// Stores the error for Download to inspect and offers the user a retry of the same
        /// download through ProcessException.
        /// </summary>
        private void DialogViewModelOnProgressError(string eswJobId, string iswJobId, Error error)
        {
            DownloadProgressError = error;
            ProcessException(
                new Exceptions.ESW.DownloadSoftwareException(UiTexts.msgDownloadFailed, error.ToException()),
                () => Download(eswJobId, iswJobId));
        }

        /// <summary>
        /// A yes reloads the vehicle through SearchProduct, a no clears it; the header and text
        /// depend on whether ISW content was copied.
        /// </summary>
        private void DownloadSuccesfullConfirmed(bool copyIsw)
        {
            bool clear = SendMessage(UserMessageType.Confirmation, false,
                copyIsw ? UiTexts.hdrDownloadAndCopyComplete : UiTexts.hdrDownloadComplete,
                copyIsw ? UiTexts.msgDownloadAndCopyComplete : UiTexts.msgDownloadComplete, null);

            if (clear)
            {
                SearchProduct();
                return;
            }
            Clear();
        }

        /// <summary>
        /// Product is emptied in place, so its notifications must be raised manually; the setter is
        /// not used because the instance stays the same.
        /// </summary>
        private void Clear()
        {
            Product.Clear();
            RaisePropertyChanged(() => Product);
            RaisePropertyChanged(() => ProductIsVcsValid);

            // Clear StateProvider actions
            IStateProviderAdapter stateProviderAdapter = AdapterFactory.Create<IStateProviderAdapter>();
            stateProviderAdapter.UnregisterAllActions();
        }

        /// <summary>
        /// Unlike the report overload above, this sends an empty StoredSoftware and names the jobs
        /// directly.
        /// </summary>
        private void ReportAsUnusedIsw(List<string> jobIds)
        {
            IProductUpdateAdapter productUpdateAdapter = AdapterFactory.Create<IProductUpdateAdapter>();
            productUpdateAdapter.ReportProductUpdatesAsUnused(new StoredSoftware(),jobIds);
        }

        private void Cancel(params string[] jobId)
        {
            IEswmAdapter eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
            eswmAdapter.Cancel(jobId);

        }

        /// <summary>
        /// Builds the orderable of type T from the user's rights for the product's business area,
        /// or null when that order is not allowed. A campaign order needs the campaign right, no
        /// campaign error and at least one campaign. A software order needs at least one of update,
        /// refresh, replace or force-VDA. A kit order needs the kit or service-kit right. A
        /// language order needs installed languages, the language right and no language error.
        /// </summary>
        private static IOrderable ProcessAuthorization<T>(Product product, User user, IList<NodeId> restrictedToNodes)
            where T : IOrderable
        {
            UserAuthorization userAuthorization = user.GetUserAuthorization(product.BusinessArea);
            if (typeof(T) == typeof (OrderCampaign))
            {
                if (userAuthorization.CanUseCampaign
                    && !product.HasCampaignError
                    && product.Campaigns != null && product.Campaigns.Any())
                {
                    return new OrderCampaign
                           {
                               AvailableCampaigns = product.Campaigns
                           };
                }
                // T is constrained only to IOrderable, so default(T) is null for the class types
                // used here.
                return default(T);
            }
            if (typeof(T) == typeof(OrderSoftware))
            {
                if (!userAuthorization.CanUpdate && !userAuthorization.CanRefresh && !userAuthorization.CanReplace &&
                    !userAuthorization.CanForceVda)
                {
                    return null;
                }

                OrderSoftware orderSoftware = new OrderSoftware
                                              {
                                                  AvailableNodes = product.CentralNodes,
                                                  AvailableOperations = new ObservableCollection<Operation>()
                                              };
                // Keeps only nodes whose NodeId equals an entry in the restriction list, in the
                // list's order; with restriction X and available nodes A (X) and B (Y) only A
                // remains. A null or empty list keeps all central nodes.
                if (restrictedToNodes != null && restrictedToNodes.Count > 0)
                {
                    ObservableCollection<Node> availableNodes = new ObservableCollection<Node>();
                    foreach (Node node in
                        restrictedToNodes.SelectMany(restrictedToNode => orderSoftware.AvailableNodes, (restrictedToNode, node) => new { restrictedToNode, node })
                            .Where(a => a.restrictedToNode.Equals(a.node.NodeId))
                            .Select(a => a.node))
                    {
                        availableNodes.Add(node);
                    }
                    orderSoftware.AvailableNodes = availableNodes;
                }

                // Unknown is always offered first; for a user with update and replace rights on a
                // product with a hardware-replacement error the list is Unknown, Update.
                orderSoftware.AvailableOperations.Add(Operation.Unknown);
                if (userAuthorization.CanUpdate)
                {
                    orderSoftware.AvailableOperations.Add(Operation.Update);
                }
                if (userAuthorization.CanRefresh)
                {
                    orderSoftware.AvailableOperations.Add(Operation.Refresh);
                }
                if (userAuthorization.CanReplace && !product.HasHardwareReplacementsError)
                {
                    orderSoftware.AvailableOperations.Add(Operation.Replace);
                }
                if (userAuthorization.CanForceVda)
                {
                    orderSoftware.AvailableOperations.Add(Operation.ForceVDA);
                }

                return orderSoftware;
            }
            if (typeof(T) == typeof(OrderAccessoryKit))
            {
                if (!userAuthorization.CanUseKit && !userAuthorization.CanUseServiceKit)
                {
                    return null;
                }
                return new OrderAccessoryKit();
            }
            if (typeof(T) == typeof(OrderLanguage))
            {
                if (product.InstalledLanguages == null || product.InstalledLanguages.Count == 0)
                {
                    return null;
                }
                if (userAuthorization.CanChangeLanguage && !product.HasLanguagesError)
                {
                    return new OrderLanguage
                    {
                        FullAvailableLanguages = product.AvailableLanguages,
                        Language1 = product.InstalledLanguages[1],
                        Language2 = product.InstalledLanguages[2],
                        Nodes = product.LanguageNodes,
                        DefaultLanguage = product.DefaultLanguage
                    };
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Only software orders are checked, and force-VDA skips the checks. More than three chosen
        /// nodes throws InvalidOrderException (three pass, four fail), and a Replace order must
        /// satisfy ValidReplaceOrderSpecification or InvalidReplaceOrderException is thrown.
        /// </summary>
        private void ValidateOrder(IOrderable orderable)
        {
            if (isDisposed)
            {
                return;
            }

            Tracer.TraceBusinessTask("Checking ESW order");
            OrderSoftware orderSoftware = orderable as OrderSoftware;
            if (orderSoftware == null)
            {
                Tracer.TraceBusinessTask("ESW order checked - OK");
                return;
            }
            if (orderSoftware.Operation == Operation.ForceVDA)
            {
                Tracer.TraceBusinessTask("ESW order checked - OK");
                return;
            }
            int count = orderSoftware.AvailableNodes.Count(an => an.IsChosen);
            if (count > 3)
            {
                Tracer.TraceBusinessTask("ESW order checked - NOK");
                throw new Exceptions.ESW.InvalidOrderException();
            }

            if (orderSoftware.Operation == Operation.Replace &&
                !(new ValidReplaceOrderSpecification().IsSatisfiedBy(orderSoftware)))
            {
                Tracer.TraceBusinessTask("ESW order checked - NOK");
                throw new Exceptions.ESW.InvalidReplaceOrderException();
            }
            Tracer.TraceBusinessTask("ESW order checked - OK");
        }

        /// <summary>
        /// Turns an exception into a user message chosen by its type; the first matching type wins,
        /// and unmatched types get the generic unexpected-error dialog. Non-administrate exceptions
        /// are wrapped so messages always carry an AdministrateSoftwareException. The action is the
        /// retry offered for connection, download and timeout errors; it runs synchronously on the
        /// current thread and may be null.
        /// </summary>
        private void ProcessException(Exception exception, Action action)
        {
            Tracer.TraceInformation("Process Exception:" + exception.ToString());
            if (isDisposed)
            {
                return;
            }

            AdministrateSoftwareException adminException = (exception is AdministrateSoftwareException)
                ? exception as AdministrateSoftwareException
                : new AdministrateSoftwareException(string.Empty, exception);
            if (exception is InvalidVehicleException
                || exception is Exceptions.PS.CSDownloadDataFailedException
                || exception is ProductNotFoundInCSException
                || exception is CSProductNotIdentifiedException)
            {
                // The text names whichever identifier the search used: the chassis id when one is
                // set, the VIN otherwise.
                if (Product.ChassisId != null && Product.ChassisId != ChassisId.Empty)
                {
                    SendMessage(UserMessageType.Information, false, UiTexts.hdrChassisIDNotFound,
                        UiTexts.msgChassisIDNotFound, adminException);
                }
                else
                {
                    SendMessage(UserMessageType.Information, false, UiTexts.hdrVINNotFound,
                        UiTexts.msgVINNotFound, adminException);
                }
                return;
            }
            if (exception is Exceptions.ESW.InvalidOrderException)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exception, UiTexts.hdrInvalidOrder, UiTexts.msgInvalidOrder);
                return;
            }
            if (exception is Exceptions.ESW.InvalidReplaceOrderException)
            {
                SendMessage(UserMessageType.Information, false, UiTexts.hdrHardwareNumberMissing,
                    UiTexts.msgHardwareNumberMissing, adminException);
                return;
            }
            if (exception is Exceptions.ESW.KitNotApplicableException || exception is Exceptions.ESW.KitNotValidForProductException)
            {
                SendMessage(UserMessageType.Information, false, UiTexts.hdrAccessoryKitNotApplicable,
                    UiTexts.msgAccessoryKitNotApplicable, adminException);
                return;
            }
            if (exception is Exceptions.ESW.KitNotAvailableException)
            {
                SendMessage(UserMessageType.Information, false, UiTexts.hdrAccessoryKitNotAvailable,
                    UiTexts.msgAccessoryKitNotAvailable, adminException);
                return;
            }
            if (exception is Exceptions.ESW.KitIsAlreadyAppliedException)
            {
                SendMessage(UserMessageType.Information, false, UiTexts.hdrAccessoryKitInstalled,
                    UiTexts.msgAccessoryKitInstalled, adminException);
                return;
            }
            if (exception is Exceptions.ESW.KitNotServiceKitException)
            {
                SendMessage(UserMessageType.Authorization, false, UiTexts.hdrUserNotAuthorised,
                    UiTexts.msgKitNotServiceKit, adminException);
                return;
            }
            if (exception is Exceptions.ESW.NoCompatibleSoftwareFoundException)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exception, UiTexts.hdrNoCompatibleSoftwareFound,
                    UiTexts.msgNoCompatibleSoftware, exception.Message);
                return;
            }
            if (exception is Exceptions.ESW.NoCompatibleSoftwareFoundForAccessoryKitException)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exception, UiTexts.hdrNoCompatibleSoftwareFound,
                    UiTexts.msgNoCompatibleSoftwareForAccessoryKit, exception.Message);
                return;
            }
            if (exception is Exceptions.ESW.SoftwareLockedException)
            {
                ConfirmDialog(Product, DialogMessageType.LockedNode);
                return;
            }
            if (exception is Exceptions.ESW.UnauthorizedProductTypeException)
            {
                SendMessage(UserMessageType.Authorization, false, UiTexts.hdrNoAuthorisationToProductType,
                    UiTexts.msgNotAuthorizedToProductType, adminException);
                return;
            }
            if (exception is Exceptions.ESW.UnauthorisedException)
            {
                // Clears the product's error flags along with the authorization message;
                // ProcessAuthorization<T> reads these flags to decide what to offer.
                Product.HasCampaignError = false;
                Product.HasLanguagesError = false;
                Product.HasHardwareReplacementsError = false;
                SendMessage(UserMessageType.Authorization, false, UiTexts.hdrNoAuthorisation,
                    UiTexts.msgNoAuthorization, adminException);
                return;
            }
            if (exception is Exceptions.ESW.VcsConnectionException || exception is ConnectionException)
            {
                bool result = false;

                Action vcsRetry = () => { result = SendMessage(UserMessageType.Warning, true, UiTexts.hdrReconnectToCentralSystems, UiTexts.msgReconnectToCentralSystems, adminException); };
                Action retrySearchProduct = () => { if (action != null) action(); };

                IApplicationAdapter applicationAdapter = AdapterFactory.Create<IApplicationAdapter>();
                ISecurityAdapter securityAdapter = AdapterFactory.Create<ISecurityAdapter>();
                // Without a connection the user is asked to reconnect and the action is retried
                // only on yes; when connected but not online the user is logged in again and the
                // retry happens only if that brought the session online. In any other state the
                // error is dropped silently.
                if (!securityAdapter.IsConnected())
                {
                    vcsRetry();
                    if (result)
                    {
                        retrySearchProduct();
                    }
                }
                else if (!securityAdapter.IsOnline())
                {
                    applicationAdapter.ConnectUser();
                    if (securityAdapter.IsOnline())
                    {
                        retrySearchProduct();
                    }
                }
                return;
            }
            if (exception is Exceptions.ESW.DownloadSoftwareException)
            {
                IErrorHandlingResult errorHandlingResult = ((IErrorHandler)ErrorHandler.Instance).HandleException(exception,
                UiTexts.hdrDownloadFailed, UiTexts.msgDownloadFailed, adminException.Message, new SeldeVan.Waf.Ui.Common.Entities.UserMessage.YesNoButtonDefinition(SeldeVan.Baf.Utility.Interfaces.UserMessage.DefaultAction.First));

                // Yes retries the action; no forgets the progress error and the remembered order
                // so nothing is retried later.
                if (errorHandlingResult.DialogResult && action != null)
                {
                    action();
                }

                if (!errorHandlingResult.DialogResult && action != null)
                {
                    DownloadProgressError = null;
                    currentOrderable = null;
                }
                return;
            }
            if (exception is Exceptions.ESW.DependantServiceException)
            {
                IErrorHandlingResult errorHandlingResult = ((IErrorHandler)ErrorHandler.Instance).HandleException(exception,
                UiTexts.hdrCentralSystemTimeout, UiTexts.msgCentralSystemTimeout, adminException.Message, new SeldeVan.Waf.Ui.Common.Entities.UserMessage.YesNoButtonDefinition(SeldeVan.Baf.Utility.Interfaces.UserMessage.DefaultAction.First));

                if (errorHandlingResult.DialogResult && action != null)
                {
                    DownloadProgressError = null;
                    currentOrderable = null;
                    action();
                }
                return;
            }
            if (exception is Exceptions.ESW.VcsException)
            {
                ((IErrorHandler)ErrorHandler.Instance).HandleException(exception, UiTexts.hdrProductConfigurationError, UiTexts.msgProductConfigurationError);
                return;
            }
            if (exception is Domains.Exceptions.InvalidTechnologyException)
            {
                ConfirmDialog(this, DialogMessageType.WrongTechnology);
                return;
            }
            ((IErrorHandler)ErrorHandler.Instance).HandleException(exception, UiTexts.hdrUnexpectedError, UiTexts.msgUnexpectedError);
        }

        /// <summary>
        /// Runs one action at a time: a call while another is processing is dropped, not queued, so
        /// callbacks that must not be lost use the refresh flags instead. The status is set before
        /// queueing, so two quick clicks cannot both start. On the pool thread the UI culture is
        /// copied for localised texts, the action runs, deferred refreshes follow, exceptions are
        /// only traced, and finally the status returns to Idle and commands are re-queried on the
        /// UI thread.
        /// </summary>
        private void AsyncExecution(Action action)
        {
            ////NOT able to validate if Task started successfully, due the Fire & forget mode
            if (ProcessingStatus == ProcessingStatus.Processing)
            {
                return;
            }

            Tracer.TraceVerbose(new string('=', 30));
            ProcessingStatus = ProcessingStatus.Processing;
            ThreadPool.QueueUserWorkItem(
                _ =>
                {
                    try
                    {
                        if (Application.Current != null)
                        {
                            Thread.CurrentThread.CurrentUICulture = Application.Current.Dispatcher.Thread.CurrentUICulture;
                        }
                        action();
                        if (shouldRefreshProductInformation)
                        {
                            shouldRefreshProductInformation = false;
                            RefreshLocalProductInformation();
                        }
                        if (shouldRefreshStoredSoftware)
                        {
                            RefreshStoredSoftware();
                        }
                        shouldRefreshStoredSoftware = false;
                    }
                    catch (Exception ex)
                    {
                        Tracer.TraceException(ex);
                    }
                    finally
                    {
                        ProcessingStatus = ProcessingStatus.Idle;
                        if (Application.Current != null)
                        {
                            Application.Current.Dispatcher.Invoke(DispatcherPriority.Background,
                                new Action(CommandManager.InvalidateRequerySuggested));
                        }
                    }
                });
        }

        #endregion     

        #region INotifyMessage members

        /// <summary>
        /// Every user message and dialog goes through this event; the handler's answer is the
        /// method's return value.
        /// </summary>
        public event MessageEventHandler MessageSent;

        private bool SendMessage(
            UserMessageType messageType,
            bool defaultOption,
            string header,
            string message,
            AdministrateSoftwareException administrateSoftwareException)
        {
            return SendMessage(messageType, defaultOption, header, message, administrateSoftwareException, false);
        }

        private bool SendMessage(
            UserMessageType messageType,
            bool defaultOption,
            string header,
            string message,
            AdministrateSoftwareException administrateSoftwareException,
            bool showDetails)
        {           
            // Only an answer of true counts as yes; any other result, including having no
            // subscriber, is treated as no.
            return this.SendMessage(MessageSent, new UserMessageEventArgs(messageType, defaultOption, header, message, administrateSoftwareException, showDetails)) == true;
        }

        /// <summary>
        /// Opens a dialog bound to the given object; the view decides its contents from the message
        /// type, and a result other than true counts as a refusal.
        /// </summary>
        private bool ConfirmDialog(object dataContext, DialogMessageType dialogMessageType)
        {           
            return this.SendMessage(MessageSent, new DialogMessageEventArgs(dataContext, dialogMessageType)) == true;
        }

        #endregion

        /// <summary>
        /// Product updates from a connected adapter rebuild the software order in the background;
        /// if another action is running the update is dropped.
        /// </summary>
        private void ProductStatusChanged(object sender, ProductStatusChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered();
            if (e.AdapterConnected && e.ProductUpdated)
            {
                AsyncExecution(UpdateOrderSoftware);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing only sets the flag that makes the order, report and lookup methods return
        /// early; adapter subscriptions are left in place.
        /// </summary>
        public void Dispose(bool isDisposing)
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
        }

        ~MainViewModel()
        {
            Dispose(false);
        }
    }
}
