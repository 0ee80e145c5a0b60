/*
 * Base for specifications that reject null: IsSatisfiedBy returns false for a null candidate and
 * calls the subclass check only for non-null ones.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications
{
    using SeldeVan.Waf.Common;

    internal abstract class NonNullSpecification<TEntity> : ISpecification<TEntity>
    {
        public virtual bool IsSatisfiedBy(TEntity candidate)
        {
            return !Equals(candidate, null) && this.IsSatisfiedByNonNullCandidate(candidate);
        }

        protected abstract bool IsSatisfiedByNonNullCandidate(TEntity candidate);
    }
}
