/*
 * Hands out a state provider whole or by single role; GetProvider also reports whether
 * subscription works.
 */
namespace SeldeVan.Baf.StateProvider
{
    public interface IStateProviderFactory
    {
        IStateProvider GetProvider(out bool isSubscriptionSupported);
        IStateReporter GetReporter();
        IStateReporterAsync GetAsyncReporter();
        IStateRetriever GetRetriever();
        IStatePublisher GetPublisher();
    }
}
