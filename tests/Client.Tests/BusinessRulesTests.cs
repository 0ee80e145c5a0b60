using System;
using System.Collections.Generic;
using SeldeVan.Waf.BusinessRules;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using Xunit;

namespace Client.Tests
{
    public class BusinessRulesTests
    {
        private static Product Product(ArchitectureType system, params LogicalNode[] nodes)
        {
            return new Product
            {
                CentralDataRetrievedAt = DateTime.Now,
                ModelIdentifierValues = new ModelIdentifierValues { ElectricalSystem = system },
                LogicalNodes = new List<LogicalNode>(nodes)
            };
        }

        private static T Node<T>(ArchitectureType architecture, string mid, string mainHardware) where T : Node, new()
        {
            return new T
            {
                NodeId = new Tea2NodeId { Mid = mid },
                Brand = "TORRONIX",
                ElectricalArchitecture = architecture,
                HardwareComponents = new List<HardwareComponent> { new HardwareComponent { Module = "MainHW", PartNumber = mainHardware } }
            };
        }

        private static LogicalNode Logical(PhysicalNode physical, CentralNode central)
        {
            return new LogicalNode { PhysicalNode = physical, CentralNode = central };
        }

        [Fact]
        public void Hardware_mismatch_and_missing_node_are_blocking_on_tea2plus_and_non_blocking_on_tea2()
        {
            foreach (var system in new[] { ArchitectureType.Tea2Plus, ArchitectureType.Tea2 })
            {
                var differentHardware = Logical(Node<PhysicalNode>(system, "128", "111"), Node<CentralNode>(system, "128", "222"));
                var physicalMissing = Logical(null, Node<CentralNode>(system, "144", "333"));

                var mismatch = new Br010ProductMismatchInformationFactory().GetProductMismatchInformation(Product(system, differentHardware, physicalMissing));

                var expected = system == ArchitectureType.Tea2Plus ? MismatchType.Blocking : MismatchType.NonBlocking;
                Assert.Equal(expected, mismatch.HardwareMismatch);
                Assert.Equal(expected, mismatch.PhysicalNodesMissing);
                Assert.Equal(MismatchType.NoMismatch, mismatch.GetNodeMismatch(differentHardware).PhysicalNodeMissing);
                Assert.Equal(expected, mismatch.GetNodeMismatch(physicalMissing).PhysicalNodeMissing);
            }
        }

        [Fact]
        public void Mismatch_of_a_product_without_logical_nodes_is_no_mismatch()
        {
            var product = Product(ArchitectureType.Tea2Plus);
            product.LogicalNodes = null;

            var mismatch = new Br010ProductMismatchInformationFactory().GetProductMismatchInformation(product);

            Assert.False(mismatch.PhysicalChassisIdDivergence);
            Assert.Equal(MismatchType.NoMismatch, mismatch.HardwareMismatch);
        }

        [Fact]
        public void Tea2plus_product_with_only_a_central_node_allows_empty_node_selection()
        {
            var selection = new ProductSelection();

            Assert.True(selection.IsTea2PlusProductAllowsEmptyNodeSelection(
                Product(ArchitectureType.Tea2Plus, Logical(null, Node<CentralNode>(ArchitectureType.Tea2Plus, "1", "1")))));
            Assert.False(selection.IsTea2PlusProductAllowsEmptyNodeSelection(
                Product(ArchitectureType.Tea2, Logical(null, Node<CentralNode>(ArchitectureType.Tea2, "1", "1")))));
        }

        [Fact]
        public void Clearing_dtcs_waits_15_seconds_only_when_a_tea2plus_node_is_present()
        {
            var delay = new DelayTimeForClearDtc();

            Assert.Equal(TimeSpan.FromSeconds(15), delay.GetDelayTime(new List<PhysicalNode> { Node<PhysicalNode>(ArchitectureType.Tea2, "1", "1"), Node<PhysicalNode>(ArchitectureType.Tea2Plus, "2", "2") }));
            Assert.Equal(TimeSpan.Zero, delay.GetDelayTime(new List<PhysicalNode> { Node<PhysicalNode>(ArchitectureType.Tea2, "1", "1") }));
        }
    }
}
