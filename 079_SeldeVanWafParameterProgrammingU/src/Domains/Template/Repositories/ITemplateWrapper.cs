/*
 * A persisted template together with a hash and a version number.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    public interface ITemplateWrapper
    {
        string Hash { get; }
        int Version { get; }
        IPersistedTemplate Template { get; }
    }
}
