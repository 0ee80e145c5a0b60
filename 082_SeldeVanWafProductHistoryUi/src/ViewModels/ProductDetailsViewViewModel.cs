/*
 * Backs the product details panel, loading three things lazily: product information, the
 * electronic architecture derived from it, and an ECU information view model. Until LoadChildren
 * runs, each Lazy yields null. LoadChildren swaps in real loaders and raises change notifications,
 * so each value is fetched on its first read. Each loader records completion in a flag inside
 * finally, and whichever loader finishes last clears IsLoading. All display properties are
 * computed from Product and declared dependent on it.
 */
using System;
using SeldeVan.Baf.Ui.Common.Attributes;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class ProductDetailsViewViewModel : LazyLoadingViewModel
    {
        private readonly IProductInfoRepository productInfoRepository;
        private readonly IProductProfileServiceProxy productProfileServiceProxy;
        private readonly IProductHistoryContext productHistoryContext;
        /// <summary>
        /// Each flag is set once its loader finishes, whether or not it succeeded. IsLoading is
        /// cleared only when all three are set.
        /// </summary>
        private bool productLoaded;
        private bool electronicArchitectureLoaded;
        private bool ecuInformationLoaded;
        /// <summary>
        /// These initial placeholders return null, so reads before LoadChildren neither fetch
        /// anything nor touch the repositories.
        /// </summary>
        private Lazy<EcuInformationViewViewModel> lazyEcuInformationViewViewModel = new Lazy<EcuInformationViewViewModel>(() => null);
        private Lazy<Architecture> lazyElectronicArchitecture = new Lazy<Architecture>(() => null);
        private Lazy<Product> lazyProduct = new Lazy<Product>(() => null);

        public ProductDetailsViewViewModel(IProductInfoRepository productInfoRepository, 
            IProductProfileServiceProxy productProfileServiceProxy,
            IProductHistoryContext productHistoryContext)
        {
            this.productInfoRepository = productInfoRepository;
            this.productProfileServiceProxy = productProfileServiceProxy;
            this.productHistoryContext = productHistoryContext;
        }

        public EcuInformationViewViewModel EcuInformationViewViewModel
        {
            get { return this.lazyEcuInformationViewViewModel.Value; }
        }

        public Product Product
        {
            get { return this.lazyProduct.Value; }
        }

        [DependsOnProperty("Product")]
        public string Company
        {
            // This getter and the ones below dereference Product directly, so they expect a loaded
            // product.
            get { return Product.Company; }
        }

        [DependsOnProperty("Product")]
        public string ChassisId
        {
            get
            {
                ProductId productId = Product.ProductId;
                // Gives an empty string when the product has no ProductId; otherwise it trims the
                // chassis series and number and joins them with a space.
                return productId == null
                    ? string.Empty
                    : productId.ChassisId.ChassisSeries.Trim() + " " + productId.ChassisId.ChassisNumber.Trim();
            }
        }

        [DependsOnProperty("Product")]
        public string Vin
        {
            get
            {
                ProductId productId = Product.ProductId;
                return productId == null ? string.Empty : productId.Vin;
            }
        }

        [DependsOnProperty("Product")]
        public string RegNo
        {
            get { return Product.RegistrationNo; }
        }

        [DependsOnProperty("Product")]
        public string Model
        {
            get { return Product.Model; }
        }

        [DependsOnProperty("Product")]
        public string MachineType
        {
            get
            {
                // Uses the display name from the profile proxy when a proxy is present; otherwise
                // it falls back to the raw machine type.
                if (productProfileServiceProxy != null)
                {
                    return productProfileServiceProxy.GetProductTypeDisplayName(Product, Product.MachineType);
                }
                return Product.MachineType;
            }
        }

        [DependsOnProperty("Product")]
        public string Generation
        {
            get { return Product.Generation; }
        }

        [DependsOnProperty("Product")]
        public string EmissionLevel
        {
            get { return Product.EmissionLevel; }
        }

        [DependsOnProperty("Product")]
        public bool IsEngineLabelPrinted
        {
            get
            {
                return Product.IsEngineLabelPrinted;
            }
        }

        [DependsOnProperty("Product")]
        public bool IsOblerex
        {
            // Ordinal, case-sensitive comparison: only a company code of exactly "C" yields true.
            get { return (Product.CompanyCode == "C"); }
        }

        [DependsOnProperty("Product")]
        public bool IsValidMileage
        {
            get { return (Product.Mileage != null); }
        }

        [DependsOnProperty("Product")]
        public float? Mileage
        {
            get { return Product.Mileage; }
        }

        [DependsOnProperty("Product")]
        public DistanceUnit? MileageUnit
        {
            get { return Product.MileageUnit; }
        }

        [DependsOnProperty("Product")]
        public string MileageUnitValue
        {
            get { return GetMileageUnit(); }
        }

        private string GetMileageUnit()
        {
            // The default pairs the mileage with the enum's own name. A null unit formats as an
            // empty string, leaving the mileage followed by a trailing space.
            var mileageUnit = string.Format("{0} {1}", Mileage, MileageUnit);
            
            // Units are compared through their names. Mi and Km are replaced by localized words,
            // so 1200 with Mi gives "1200 " followed by UiTexts.strMile. Mileage is formatted with
            // the current culture.
            if ((MileageUnit.ToString()) == DistanceUnit.Mi.ToString())
            {
                mileageUnit = string.Format("{0} {1}", Mileage, UiTexts.strMile);
                return mileageUnit;
            }

            if ((MileageUnit.ToString()) == DistanceUnit.Km.ToString())
            {
                mileageUnit = string.Format("{0} {1}", Mileage, UiTexts.strkilometer);
                return mileageUnit;
            }

            return mileageUnit;

        }

        public Architecture ElectronicArchitecture
        {
            get { return this.lazyElectronicArchitecture.Value; }
        }

        public override bool IsExpanded
        {
            get
            {
                // A dirty panel reports itself expanded and also writes that state to the base on
                // read.
                if (IsDirty)
                {
                    base.IsExpanded = true;
                }
            
                return base.IsExpanded;
            }
            set
            {
                base.IsExpanded = value;
            }
        }

        internal override void LoadChildren()
        {
            // The base call runs first, and then each Lazy is replaced and announced. Bindings
            // re-reading the properties after the notifications are what actually trigger the
            // loads.
            base.LoadChildren();

            lazyProduct = new Lazy<Product>(GetProduct);
            RaisePropertyChanged(() => Product);

            lazyElectronicArchitecture = new Lazy<Architecture>(GetElectronicArchitecture);
            RaisePropertyChanged(() => ElectronicArchitecture);

            lazyEcuInformationViewViewModel = new Lazy<EcuInformationViewViewModel>(GetEcuInformationViewViewModel);
            RaisePropertyChanged(() => EcuInformationViewViewModel);
        }

        internal void LoadProduct()
        {
            // Reloads only the product. The architecture and ECU flags are left as they are, so
            // IsLoading is cleared by GetProduct only if those two already finished earlier.
            base.LoadChildren();

            lazyProduct = new Lazy<Product>(GetProduct);
            RaisePropertyChanged(() => Product);

           
        }
        private Product GetProduct()
        {
            Tracer.TraceVerboseEntered();
            Product product = null;
            try
            {
                ProductIdentification productIdentification = productHistoryContext.ProductIdentification;
                // The product is looked up for the identification currently held in the shared
                // context, which the main view model fills in Refresh.
                product = productInfoRepository.GetProductInfo(productIdentification);
            }
            catch (Exception e)
            {
                // Exceptions are traced and swallowed, so a failed lookup surfaces as a null
                // Product.
                Tracer.TraceException(e);
                
            }
            finally
            {
                productLoaded = true;
                if (electronicArchitectureLoaded && ecuInformationLoaded)
                {
                    IsLoading = false;
                }
            }
            Tracer.TraceVerboseLeaving();
            return product;
        }

        private Architecture GetElectronicArchitecture()
        {
            Tracer.TraceVerboseEntered();
            Architecture electronicArchitecture = null;
            try
            {
                // Reading Product here evaluates the product Lazy if it has not run yet. Any
                // exception, including the one from an unmapped architecture, is traced and leaves
                // the architecture null.
                ArchitectureTypeEnum architectureTypeEnum = GetArchitectureTypeEnumFromProduct(Product);
                string electricalSystemDisplayName = productProfileServiceProxy.GetElectricalSystemDisplayName(
                    Product,
                    (int)architectureTypeEnum);

                electronicArchitecture = new Architecture(
                    architectureTypeEnum,
                    electricalSystemDisplayName);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                
            }
            finally
            {
                electronicArchitectureLoaded = true;
                if (productLoaded && ecuInformationLoaded)
                {
                    IsLoading = false;
                }
            }
            Tracer.TraceVerboseLeaving();

            return electronicArchitecture;
        }

        private EcuInformationViewViewModel GetEcuInformationViewViewModel()
        {
            Tracer.TraceVerboseEntered();
            EcuInformationViewViewModel ecuInfoViewModel = null;
            try
            {
                // The ECU view model is resolved from the container on first access, and failures
                // produce null.
                ecuInfoViewModel = DependencyInjection.Resolve<EcuInformationViewViewModel>();
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                
            }
            finally
            {
                ecuInformationLoaded = true;
                if (productLoaded && electronicArchitectureLoaded)
                {
                    IsLoading = false;
                }
            }
            Tracer.TraceVerboseLeaving();
            return ecuInfoViewModel;
        }

        /// <summary>
        /// Maps the service architecture type to the display enum. The mixed-system type splits on
        /// IsMixedElectricalSystem into Mixed or Tea2Plus, and any unmapped value throws
        /// ArgumentOutOfRangeException, which the caller catches.
        /// </summary>
        private static ArchitectureTypeEnum GetArchitectureTypeEnumFromProduct(Product product)
        {
            switch (product.Architecture)
            {
                case Waf.Services.Common.ArchitectureType.Tea2MixedElectricalSystemType:
                    return product.IsMixedElectricalSystem
                               ? ArchitectureTypeEnum.Mixed
                               : ArchitectureTypeEnum.Tea2Plus;
                case Waf.Services.Common.ArchitectureType.Tea2Type:
                    return ArchitectureTypeEnum.Tea2;
                case Waf.Services.Common.ArchitectureType.TeaType:
                    return ArchitectureTypeEnum.Tea;
                case Waf.Services.Common.ArchitectureType.OldType:
                    return ArchitectureTypeEnum.Old;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
