/*
 * Lists the external dependencies, including user input, that the Tracing namespace names.
 */
namespace SeldeVan.Baf.Utility.Tracing
{
    public enum ExternalDependency
    {
        ApciPlus,
        Nams,
        Welvolio,
        UserInput
    }
}
