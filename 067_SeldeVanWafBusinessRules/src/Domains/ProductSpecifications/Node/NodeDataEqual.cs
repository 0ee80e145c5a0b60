/*
 * Node specification that checks whether the central and physical nodes carry the same data part
 * numbers, duplicates included, after an injected filter chooses which data components take part.
 * Each side is filtered and materialised, and the two counts are compared. If the counts match,
 * both sides are sorted by PartNumber and compared element by element with a part-number comparer.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class NodeDataEqual : NonNullSpecification<LogicalNode>
    {
        /// <summary>
        /// Chooses which data components on each side are compared; components it rejects are
        /// ignored on both sides.
        /// </summary>
        private readonly ISpecification<DataComponent> dataComponentSpecification;

        public NodeDataEqual(ISpecification<DataComponent> dataComponentSpecification)
        {
            this.dataComponentSpecification = dataComponentSpecification;
        }

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // Despite its name, this holds the filtered components of the central node; ToList
            // runs the filter once, so Count and OrderBy reuse the result.
            IEnumerable<DataComponent> physicalDataCollection =
                HasDataComponents(candidate.CentralNode)
                    ? candidate.CentralNode.DataComponents.Where(this.dataComponentSpecification.IsSatisfiedBy).ToList()
                    : Enumerable.Empty<DataComponent>();

            IEnumerable<DataComponent> compareDataCollection =
                HasDataComponents(candidate.PhysicalNode)
                    ? candidate.PhysicalNode.DataComponents.Where(this.dataComponentSpecification.IsSatisfiedBy).ToList()
                    : Enumerable.Empty<DataComponent>();

            // Unequal counts end the test early; a side with no node or no components counts as
            // empty, so two empty sides are equal.
            if (physicalDataCollection.Count() != compareDataCollection.Count())
            {
                return false;
            }

            // Sorting makes order irrelevant: central {A,B} and physical {B,A} match, while {A,A}
            // and {A,B} do not.
            return physicalDataCollection
                .OrderBy(x => x.PartNumber)
                .SequenceEqual(
                    compareDataCollection.OrderBy(x => x.PartNumber),
                    new DataPartNumberEqualityComparer());
        }

        private static bool HasDataComponents(ProductService.Services.Node node)
        {
            return node != null && node.DataComponents != null && node.DataComponents.Any();
        }

        /// <summary>
        /// Two components are equal when their part numbers are equal, and two nulls are equal;
        /// null components and null part numbers hash to 0.
        /// </summary>
        private class DataPartNumberEqualityComparer : IEqualityComparer<DataComponent>
        {
            public bool Equals(DataComponent x, DataComponent y)
            {
                if (x == null && y == null)
                {
                    return true;
                }

                if (x == null || y == null)
                {
                    return false;
                }

                return x.PartNumber == y.PartNumber;
            }

            public int GetHashCode(DataComponent obj)
            {
                if (obj == null)
                {
                    return 0;
                }

                if (obj.PartNumber == null)
                {
                    return 0;
                }

                return obj.PartNumber.GetHashCode();
            }
        }
    }
}
