/*
 * Gathers the parameters that failed validation into two groups, inconsistent and out of range,
 * for display. The constructor stores both collections and the factory, and nothing reassigns them
 * afterwards. Each group has a flag that is true only for a non-null, non-empty collection. Each
 * group also has a listing view model that the factory creates on its first read and that is then
 * cached. Inconsistent parameters are not listed directly; the listing shows their parameter
 * nodes.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Linq;
    using Adapters.Parameter;
    using Baf.Ui.Common;
    using Ui.ViewModels.Factories;

    internal class InvalidParametersViewModel : NotifyPropertyChanged, IInvalidParametersViewModel
    {
        private readonly IViewModelFactory viewModelFactory;
        private IEnumerable<IInconsistentParameter> inconsistentParameters;
        private IEnumerable<IParameterListItem> outOfRangeParameters;
        private IParameterListingViewModel outOfRangeParameterListing;
        private IParameterListingViewModel inconsistentParameterListing;

        public IEnumerable<IInconsistentParameter> InconsistentParameters => inconsistentParameters;

        public IEnumerable<IParameterListItem> OutOfRangeParameters => outOfRangeParameters;

        /// <inheritdoc/>
        public bool ContainsInconsistentParameters => InconsistentParameters != null && InconsistentParameters.Count() > 0;

        /// <inheritdoc/>
        public bool ContainsOutOfRangeParameters => OutOfRangeParameters != null && OutOfRangeParameters.Count() > 0;

        /// <inheritdoc/>
        public IParameterListingViewModel OutOfRangeParameterListing
        {
            get
            {
                // The listing is built once, so it keeps the collection that was passed to the
                // constructor.
                if (outOfRangeParameterListing == null)
                {
                    outOfRangeParameterListing = viewModelFactory.CreateParameterListingViewModel();
                    outOfRangeParameterListing.Parameters = OutOfRangeParameters;
                }

                return outOfRangeParameterListing;
            }
        }

        /// <inheritdoc/>
        public IParameterListingViewModel InconsistentParameterListing
        {
            get
            {
                if (inconsistentParameterListing == null)
                {
                    inconsistentParameterListing = viewModelFactory.CreateParameterListingViewModel();
                    // Each inconsistent parameter is flattened into its nodes. For example, two
                    // parameters with 3 and 2 nodes give one listing of 5 nodes. This getter has
                    // no null check, unlike ContainsInconsistentParameters, so a null collection
                    // throws on the first read.
                    inconsistentParameterListing.Parameters = InconsistentParameters.SelectMany(p => p.ParameterNodes);
                }

                return inconsistentParameterListing;
            }
        }

        public InvalidParametersViewModel(IEnumerable<IInconsistentParameter> inconsistentParameters, IEnumerable<IParameterListItem> outOfRangeParameters,
            IViewModelFactory viewModelFactory)
        {
            // The collections are stored as given and are neither copied nor validated; the
            // Contains flags count them again on each read.
            this.inconsistentParameters = inconsistentParameters;
            this.outOfRangeParameters = outOfRangeParameters;
            this.viewModelFactory = viewModelFactory;
        }
    }
}
