/*
 * A business rule over an entity; rules are combined with the And/Or/Not extension methods in ExtensionMethods.
 */
namespace SeldeVan.Waf.Common
{
    public interface ISpecification<in TEntity>
    {
        bool IsSatisfiedBy(TEntity entity);
    }
}
