/*
 * Decides whether a software replacement order is valid by walking every available node and
 * counting the chosen nodes that have no usable hardware part number. A chosen Android node with
 * an invalid serial number fails the check at once. Otherwise the order passes only when no node
 * was counted.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain.Specifications
{
    using System.Linq;
    using SeldeVan.Waf.Common;

    public class ValidReplaceOrderSpecification : ISpecification<OrderSoftware>
    {
        public bool IsSatisfiedBy(OrderSoftware orderSoftware)
        {
            int invalidNodes = 0;

            foreach (Node ajdNode in orderSoftware.AvailableNodes)
            {
                if(ajdNode.IsChosen && !ajdNode.HasSubHardware)
                {
                    if(ajdNode.HardwarePartNumber == null || string.IsNullOrEmpty(ajdNode.HardwarePartNumber.NewValue))
                    {
                        invalidNodes++;
                    }
                }
                else if(ajdNode.IsChosen && ajdNode.HasSubHardware)
                {
                    // A node with sub-hardware counts as invalid only when all of its sub-parts
                    // lack a NewValue and its own part number is missing too. For example, with 3
                    // sub-parts and 1 filled in, 2 != 3, so the node passes.
                    int invalidSubHardware = 0;
                    if (ajdNode.SubHardwareParts != null)
                    {
                        invalidSubHardware += ajdNode.SubHardwareParts.Count(subhw => string.IsNullOrEmpty(subhw.NewValue));
                        // An empty SubHardwareParts list gives 0 == 0 and falls through to the
                        // part number check, but a null list skips the check, so the node is never
                        // counted.
                        if(invalidSubHardware == ajdNode.SubHardwareParts.Count)
                        {
                            if(ajdNode.HardwarePartNumber == null || string.IsNullOrEmpty(ajdNode.HardwarePartNumber.NewValue))
                            {
                                invalidNodes++;
                            }
                        }
                    }
                }

                // This check runs after the counting and returns false whatever the counter holds.
                if(ajdNode.IsChosen && ajdNode.IsAndroidNode && !ajdNode.IsSerialNumberValid)
                {
                    return false;
                }    
            }

            return invalidNodes <= 0;
        }
    }
}
