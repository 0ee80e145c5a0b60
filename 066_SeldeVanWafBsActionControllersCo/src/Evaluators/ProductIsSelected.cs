using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using SeldeVan.Waf.BsActionControllers.Common.Common;
using SeldeVan.Waf.BsActionControllers.Common.Entities;


namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRoot(Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class ProductIsSelected : IEvaluator
    {
        private SelectionMode selectionModeField;

        private string commentField;

        [XmlAttribute]
        public SelectionMode SelectionMode
        {
            get { return this.selectionModeField; }
            set { this.selectionModeField = value; }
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

            switch ((Entities.SelectionMode)Enum.Parse(typeof(Entities.SelectionMode), this.SelectionMode.ToString()))
            {
                case Entities.SelectionMode.Any:
                    if (!evaluationData.SelectedProduct.IsConnected)
                    {
                        resultLogger.LogResult(this, false, "(!evaluationData.SelectedProduct.IsConnected)");
                        return false;
                    }
                    break;

                case Entities.SelectionMode.Chassis:
                    if (evaluationData.SelectedProduct.IsConnected || (evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId == null))
                    {
                        resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.IsConnected || (evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId == null))");
                        return false;
                    }
                    break;

                case Entities.SelectionMode.Model:
                    if (evaluationData.SelectedProduct.IsConnected || (evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId != null))
                    {
                        resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.IsConnected || (evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId != null))");
                        return false;
                    }
                    break;

                default:
                    break;
            }

            resultLogger.LogResult(this, true);
            return true;
        }

        #endregion

    }
}
