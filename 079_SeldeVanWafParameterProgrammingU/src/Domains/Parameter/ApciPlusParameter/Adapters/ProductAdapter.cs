namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Factories;
    using ProductService.Services;
    using Services.Common;

    /// <summary> A product adapter. </summary>
    /// <seealso cref="T:SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.IProduct" />
    internal class ProductAdapter : IProduct
    {
        /// <summary> The product. </summary>
        private readonly Product product;

        /// <summary> Identifier for the chassis. </summary>
        private readonly IChassisId chassisId;

        /// <summary> The nodes. </summary>
        private readonly List<INode> nodes;

        /// <summary> True if this instance is key off. </summary>
        private readonly bool isKeyOff;

        /// <summary> True to is connected. </summary>
        private readonly bool isConnected;

        /// <summary> Initializes a new instance of the <see cref="ProductAdapter"/> class. </summary>
        /// <exception cref="ArgumentNullException"> Thrown when one or more required arguments are null. </exception>
        /// <param name="product">     The product. </param>
        /// <param name="nodeFactory"> The node factory. </param>
        /// <param name="isKeyOff">    (Optional) True if this instance is key off. </param>
        /// <param name="isConnected"> (Optional) True to is connected. </param>
        public ProductAdapter(Product product, INodeFactory nodeFactory, bool isKeyOff = false, bool? isConnected = null)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            if (nodeFactory == null)
            {
                throw new ArgumentNullException("nodeFactory");
            }

            this.product = product;
            this.nodes = new List<INode>(from n in this.product.LogicalNodes where !(n.NodeId is J1939NodeId) select nodeFactory.Create(n));
            this.chassisId = new ChassisIdAdapter(product.ProductIdentifierValues.ChassisId);
            this.isKeyOff = isKeyOff;
            this.isConnected = isConnected ?? product.IsConnected;
        }

        /// <summary> Gets the type of the ECT. </summary>
        /// <value> The type of the ECT. </value>
        public ProductElectricalArchitecture ElectricalArchitecture
        {
            get
            {
                switch (this.product.ModelIdentifierValues.ElectricalSystem)
                {
                    case ArchitectureType.Tea2Plus:
                        return this.product.ModelIdentifierValues.MixedElectricalSystem
                                  ? ProductElectricalArchitecture.Mixed
                                  : ProductElectricalArchitecture.Tea2Plus;
                    case ArchitectureType.Tea2:
                        return ProductElectricalArchitecture.Tea2;
                    default:
                        return ProductElectricalArchitecture.Unknown;
                }
            }
        }

        /// <summary> Gets the business area. </summary>
        /// <value> The business area. </value>
        public string BusinessArea
        {
            get
            {
                return this.product.ModelIdentifierValues.BusinessArea;
            }
        }

        /// <summary> Gets the company code. </summary>
        /// <value> The company code. </value>
        public string CompanyCode
        {
            get
            {
                return this.product.ModelIdentifierValues.CompanyCode;
            }
        }

        /// <summary> Gets the chassis. </summary>
        /// <value> The chassis. </value>
        public IChassisId Chassis
        {
            get
            {
                return this.chassisId;
            }
        }

        /// <summary> Gets the identifier. </summary>
        /// <value> The identifier. </value>
        public string Id
        {
            get
            {
                return this.product.ProductIdentifierValues.ProductId;
            }
        }

        /// <summary> Gets a value indicating whether this instance is chassis identifier divergent. </summary>
        /// <value> true if this instance is chassis identifier divergent, false if not. </value>
        public bool IsChassisIdDivergent
        {
            get
            {
                return this.product.ProductMismatch.PhysicalChassisIdDivergence;
            }
        }

        /// <summary> Gets a value indicating whether this instance has software mismatch. </summary>
        /// <value> true if this instance has software mismatch, false if not. </value>
        public bool HasSoftwareMismatch
        {
            get
            {
                return this.product.ProductMismatch.SoftwareMismatch;
            }
        }

        /// <summary> Gets a value indicating whether this instance has physical nodes missing. </summary>
        /// <value> true if this instance has physical nodes missing, false if not. </value>
        public bool HasPhysicalNodesMissing
        {
            get
            {
                return this.product.ProductMismatch.PhysicalNodesMissing;
            }
        }

        /// <summary> Gets a value indicating whether this instance has locked nodes. </summary>
        /// <value> true if this instance has locked nodes, false if not. </value>
        public bool HasLockedNodes
        {
            get
            {
                return this.nodes.Any(n => n.IsLocked);
            }
        }

        /// <summary> Gets a value indicating whether this instance has configuration mismatch. </summary>
        /// <value> true if this instance has configuration mismatch, false if not. </value>
        public bool HasConfigurationMismatch
        {
            get
            {
                return this.product.ProductMismatch.CentralNodesMissing || this.product.ProductMismatch.HardwareMismatch;
            }
        }

        /// <summary> Gets a value indicating whether this instance is connected. </summary>
        /// <value> true if this instance is connected, false if not. </value>
        public bool IsConnected
        {
            get
            {
                return this.isConnected;
            }
        }

        /// <summary> Gets a value indicating whether this instance is key off. </summary>
        /// <value> true if this instance is key off, false if not. </value>
        public bool IsKeyOff
        {
            get
            {
                return this.isKeyOff;
            }
        }

        /// <summary> Gets a value indicating whether this instance is ready to communicate. </summary>
        /// <value> true if this instance is ready to communicate, false if not. </value>
        public bool IsReadyToCommunicate
        {
            get
            {
                return this.IsConnected && !this.IsKeyOff;
            }
        }

        /// <summary> Gets the model. </summary>
        /// <value> The model. </value>
        public string Model
        {
            get
            {
                return this.product.ModelIdentifierValues.Model;
            }
        }

        /// <summary> Gets the registration number. </summary>
        /// <value> The registration number. </value>
        public string RegNumber
        {
            get
            {
                return this.product.ProductIdentifierValues.RegNumber;
            }
        }

        /// <summary> Gets the vin. </summary>
        /// <value> The vin. </value>
        public string VIN
        {
            get
            {
                return this.product.ProductIdentifierValues.VIN;
            }
        }

        /// <summary> Gets the nodes. </summary>
        /// <value> The nodes. </value>
        public IEnumerable<INode> Nodes
        {
            get
            {
                return this.nodes.AsReadOnly();
            }
        }
    }
}
