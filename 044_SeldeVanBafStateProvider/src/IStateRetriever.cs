/*
 * Contract for fetching a state of type T from the provider.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    public interface IStateRetriever
    {
        T Retrieve<T>() where T : IState;
    }
}
