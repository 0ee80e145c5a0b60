/*
 * Contract for pushing one IState to the state provider.
 */
using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
    public interface IStateReporter
    {
        void Report(IState state);
    }
}
