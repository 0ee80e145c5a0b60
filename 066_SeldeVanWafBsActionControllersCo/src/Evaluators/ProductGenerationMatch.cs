using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using SeldeVan.Waf.BsActionControllers.Common.Common;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRoot(Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class ProductGenerationMatch : IEvaluator
    {
        private ProfileNumber profileNumberField;

        private ProductGenerationNumber productGenerationNumberField;

        private string commentField;

        [XmlAttribute]
        public ProfileNumber ProfileNumber
        {
            get { return this.profileNumberField; }
            set { this.profileNumberField = value; }
        }

        [XmlAttribute]
        public ProductGenerationNumber ProductGenerationNumber
        {
            get { return this.productGenerationNumberField; }
            set { this.productGenerationNumberField = value; }
        }

        [XmlAttribute]
        public string Comment
        {
            get { return this.commentField; }
            set { this.commentField = value; }
        }

        #region Evaluate

        public bool Evaluate(IEvaluationData evaluationData, IEvaluatorResultLogger resultLogger)
        {
            if (resultLogger == null)
            {
                throw new ArgumentNullException("resultLogger");
            }

            if (evaluationData == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData == null)");
                return false;
            }

            if (evaluationData.SelectedProduct == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct == null)");
                return false;
            }

            if (evaluationData.SelectedProduct.ModelIdentifierValues == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ModelIdentifierValues == null)");
                return false;
            }

            int profileNumber;
            if (!int.TryParse(evaluationData.SelectedProduct.ModelIdentifierValues.CompanyCode, out profileNumber))
            {
                profileNumber = -1;
            }

            var productGenerationNumber = GetProductGenerationNumber(evaluationData.SelectedProduct);

            if ((profileNumber == (int)ProfileNumber) && (productGenerationNumber == (int)ProductGenerationNumber))
            {
                resultLogger.LogResult(this, true);
                return true;
            }

            resultLogger.LogResult(this, false);
            return false;
        }

        /// <summary>
        /// Returns 0 = EE, 1 = CEM, 2 = CEA, 3 = CEB.
        /// </summary>
        private int GetProductGenerationNumber(Product product)
        {
            if (product == null) {
				throw new ArgumentNullException("product");
			}

			if (product.ModelIdentifierValues == null) {
				throw new InvalidOperationException("ModelIdentifierValues is null for the product parameter.");
			}

            var electricalSystem = product.ModelIdentifierValues.ElectricalSystem;
            switch (electricalSystem)
            {
                case ArchitectureType.EE:
                    return 0;

                case ArchitectureType.CEM:
                    return 1;

                case ArchitectureType.CEA:
                    return 2;

                case ArchitectureType.CEB:
                    return 3;

                default:
                    return -1;
            }
        }

        #endregion

    }
}
