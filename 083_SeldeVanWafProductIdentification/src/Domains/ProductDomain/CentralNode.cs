/*
 * Copies a central node from the service into the domain's own types, converting every hardware,
 * software and data component along with the lock and chassis data. Lock status and chassis id
 * stay null when the service gives none, and IsLocked then treats the node as unlocked.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Ui.Common.Extensions.ProductService;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class CentralNode : ICentralNode
    {
        public CentralNode(ProductService.Services.CentralNode centralNode)
        {
            NodeName = new NodeName(centralNode.NodeId);
            // The description is looked up only for a non-empty node name, and otherwise
            // DefaultCaption falls back to the unknown-node text.
            if (NodeName != null && !NodeName.IsEmpty)
            {
                Description = centralNode.GetControlUnitDescription();
            }
            if (centralNode.NodeDescription != null)
                this.NodeDescription = centralNode.NodeDescription.Type;
            // The lists are created empty first, and the loops below then wrap each service
            // component in the domain type, keeping the service order.
            HardwareComponents = new List<HardwareComponent>();
            SoftwareComponents = new List<SoftwareComponent>();
            DataComponents = new List<DataComponent>();
            if (centralNode.LockStatus != null)
            {
                LockStatus = new LockStatus(centralNode.LockStatus);
            }

            if (centralNode.ChassisId != null)
            {
                this.ChassisId = new ChassisId(centralNode.ChassisId);
            }

            foreach (var hardwareComponent in centralNode.HardwareComponents)
            {
                HardwareComponents.Add(new HardwareComponent(hardwareComponent));
            }

            foreach (var softwareComponent in centralNode.SoftwareComponents)
            {
                SoftwareComponents.Add(new SoftwareComponent(softwareComponent));
            }

            foreach (var dataComponent in centralNode.DataComponents)
            {
                DataComponents.Add(new DataComponent(dataComponent));
            }

            Brand = centralNode.Brand;
        }

        public string NodeDescription { get; private set; }

        public INodeName NodeName { get; private set; }

        public List<HardwareComponent> HardwareComponents { get; set; }

        public List<SoftwareComponent> SoftwareComponents { get; set; }

        public List<DataComponent> DataComponents { get; set; }

        public LockStatus LockStatus { get; set; }

        public ChassisId ChassisId { get; private set; }

        public string Brand { get; private set; }

        public bool IsLocked
        {
            get { return LockStatus != null && LockStatus.Locked; }
        }

        private string Description { get; set; } 

        public string DefaultCaption
        {
            get
            {
                // A null or empty description shows the localized unknown-node text.
                return string.IsNullOrEmpty(Description) ? Common.Resources.UiTexts.strUnknownNodeName : Description;
            }
        }
    }
}
