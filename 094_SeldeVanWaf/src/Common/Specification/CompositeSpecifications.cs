/*
 * The combinations that ExtensionMethods.And/Or/Not build from two (or one) specifications.
 */
namespace SeldeVan.Waf.Common.Specification
{
    public class AndSpecification<TEntity> : ISpecification<TEntity>
    {
        private readonly ISpecification<TEntity> specification1;

        private readonly ISpecification<TEntity> specification2;

        public AndSpecification(ISpecification<TEntity> specification1, ISpecification<TEntity> specification2)
        {
            this.specification1 = specification1;
            this.specification2 = specification2;
        }

        public bool IsSatisfiedBy(TEntity entity)
        {
            return this.specification1.IsSatisfiedBy(entity) && this.specification2.IsSatisfiedBy(entity);
        }
    }

    public class OrSpecification<TEntity> : ISpecification<TEntity>
    {
        private readonly ISpecification<TEntity> specification1;

        private readonly ISpecification<TEntity> specification2;

        public OrSpecification(ISpecification<TEntity> specification1, ISpecification<TEntity> specification2)
        {
            this.specification1 = specification1;
            this.specification2 = specification2;
        }

        public bool IsSatisfiedBy(TEntity entity)
        {
            return this.specification1.IsSatisfiedBy(entity) || this.specification2.IsSatisfiedBy(entity);
        }
    }

    public class NotSpecification<TEntity> : ISpecification<TEntity>
    {
        private readonly ISpecification<TEntity> specification;

        public NotSpecification(ISpecification<TEntity> specification)
        {
            this.specification = specification;
        }

        public bool IsSatisfiedBy(TEntity entity)
        {
            return !this.specification.IsSatisfiedBy(entity);
        }
    }
}
