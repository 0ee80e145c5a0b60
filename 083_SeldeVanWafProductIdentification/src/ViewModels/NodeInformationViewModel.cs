namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    using System.Collections.ObjectModel;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Entities;

    /// <summary>
    /// <see cref="NodeInformationViewModel"/> provides a model that can be used to present information about the current
    /// node.
    /// </summary>
    public class NodeInformationViewModel : NotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets CurrentProduct.
        /// </summary>
        public IEswpsProduct CurrentProduct { get; set; }

        /// <summary>
        /// Gets or sets Identifier.
        /// </summary>
        public ProductStatusItem.Identifiers Identifier { get; set; }

        /// <summary>
        /// Gets ProductMismatch.
        /// </summary>
        public ObservableCollection<EcuMismatch> ProductMismatch
        {
            get
            {
                return this.GetMismatches();
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="NodeInformationViewModel"/> class.
        /// </summary>
        /// <param name="product">The current product.</param>
        /// <param name="identifier">The identifier of the current selected node.</param>
        public NodeInformationViewModel(IEswpsProduct product, ProductStatusItem.Identifiers identifier)
        {
            this.CurrentProduct = product;
            this.Identifier = identifier;
        }

        /// <summary>
        /// Get the relevant mismatches. If some data does not exist in the eSWPS database (e.g. partnumber or serialnr) is it
        /// still shown as a true mismatch.
        /// </summary>
        /// <returns>The mismatches.</returns>
        private ObservableCollection<EcuMismatch> GetMismatches()
        {
            Tracer.TraceVerboseEntered();

            ObservableCollection<EcuMismatch> productMismatch = new ObservableCollection<EcuMismatch>();

            // Show all mismatches to the user
            if (this.CurrentProduct.ProductMismatch != null && this.CurrentProduct.LogicalNodes != null)
            {
                foreach (INode node in this.CurrentProduct.LogicalNodes)
                {
                    productMismatch.Add(new EcuMismatch(node));
                }
            }

            Tracer.TraceVerboseLeaving(productMismatch);

            return new ObservableCollection<EcuMismatch>(productMismatch);
        }
    }
}
