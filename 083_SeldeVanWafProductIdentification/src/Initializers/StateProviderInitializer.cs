/*
 * Constructing this class asks a new StateProviderFactory for a provider and discards both the
 * provider and the isNew flag, keeping only whatever side effect GetProvider has. Any exception is
 * caught and traced as an error, so a failure in this step is logged rather than propagated.
 */
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductIdentification.Ui.Initializers
{
    public class StateProviderInitializer
    {
        public StateProviderInitializer()
        {
            try
            {
                bool isNew = false;
                StateProviderFactory factory = new StateProviderFactory();
                factory.GetProvider(out isNew);
            }
            catch (System.Exception)
            {
                Tracer.TraceErrorTM("StateProviderInitializer", "StateProviderInitializer", "Failed to get state provider from Initializer");
            }
        }
    }
}
