using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Events;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    /// <summary>
    /// Status of the selected product: the control unit comparison (product against central) per node, summed up
    /// into one status item, and the battery voltage; a click on an item shows its details.
    /// </summary>
    public class ProductStatusViewModel : NotifyPropertyChanged, IProductStatusViewModel
    {
        private readonly IEswpsProduct currentProduct;
        private readonly IUserManager userManager;
        private readonly Action<ProductStatusItem> showDetails;
        private ObservableCollection<ProductStatusItem> productStatusItems = new ObservableCollection<ProductStatusItem>();
        private ICommand selectConnectionItemClickedCommand;

        public ProductStatusViewModel(IEswpsProduct currentProduct, IUserManager userManager, Action<ProductStatusItem> showDetails)
        {
            this.currentProduct = currentProduct;
            this.userManager = userManager;
            this.showDetails = showDetails;
            this.ProductMismatches = new ObservableCollection<EcuMismatch>();
        }

        public ObservableCollection<EcuMismatch> ProductMismatches { get; private set; }

        public ObservableCollection<ProductStatusItem> ProductStatusItems
        {
            get { return this.productStatusItems; }
            set
            {
                this.productStatusItems = value;
                this.RaisePropertyChanged("ProductStatusItems");
            }
        }

        public ICommand SelectConnectionItemClickedCommand
        {
            get
            {
                return this.selectConnectionItemClickedCommand ?? (this.selectConnectionItemClickedCommand = new DelegateCommand(
                    item => { if (item is ProductStatusItem && this.showDetails != null) this.showDetails((ProductStatusItem)item); }));
            }
        }

        /// <summary>Writes the mismatches of the control units to the product history.</summary>
        public void CheckProductMismatch(IProductHistoryManager productHistoryManager)
        {
            foreach (EcuMismatch mismatch in this.ProductMismatches)
            {
                mismatch.LogToProductHistory(productHistoryManager, this.currentProduct);
            }
        }

        public void SubscribeToProductPropertyChange()
        {
            this.currentProduct.PropertyChanged += this.CurrentProduct_PropertyChanged;
        }

        public void SubscribeToBatteryVoltageChange()
        {
            this.currentProduct.BatteryVoltageChanged += this.CurrentProduct_BatteryVoltageChanged;
        }

        /// <summary>Compares the nodes of the selected product again and sums them up.</summary>
        public void UpdateProductMismatchListExecute()
        {
            Tracer.TraceVerboseEntered();
            this.ProductMismatches.Clear();
            var items = new ObservableCollection<ProductStatusItem>();

            if (this.currentProduct.IsCurrentlySelected && !this.currentProduct.IsEmptyProduct)
            {
                foreach (INode node in this.currentProduct.LogicalNodes ?? Enumerable.Empty<INode>())
                {
                    this.ProductMismatches.Add(new EcuMismatch(node));
                }

                if (this.currentProduct.ProductMismatch != null)
                {
                    items.Add(ProductStatusItemFactory.CreateProductStatusItem(this.ProductMismatches, this.currentProduct, this.userManager.CurrentUser));
                }

                if (!string.IsNullOrEmpty(this.currentProduct.BatteryVoltage))
                {
                    items.Add(new ProductStatusItem(ProductStatusItem.Identifiers.BATTERY)
                    {
                        StatusMode = ProductStatusItem.StatusModes.INFORMATION,
                        Description = string.Format(UiTexts.strBatteryVoltage, this.currentProduct.BatteryVoltage)
                    });
                }
            }

            this.ProductStatusItems = items;
            Tracer.TraceVerboseLeaving();
        }

        private void CurrentProduct_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsCurrentlySelected" || e.PropertyName == "ProductMismatch")
            {
                this.UpdateProductMismatchListExecute();
            }
        }

        private void CurrentProduct_BatteryVoltageChanged(object sender, BatteryVoltageChangedEventArgs e)
        {
            this.UpdateProductMismatchListExecute();
        }
    }
}
