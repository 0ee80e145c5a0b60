/*
 * Switches broadcasting on, or off for a given product, where switching off returns a flag.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IBroadcastHandler
    {
        void Enable();
        bool Disable(IProduct product);
    }
}
