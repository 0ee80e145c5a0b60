using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using SeldeVan.Waf.BsActionControllers.Common.Common;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRoot(Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class ProfileMatch : IEvaluator
    {
        private ProfileNumber profileNumberField;

        private string commentField;

        private readonly ICompanyCodeToProfileNumberConverter _companyCodeConverter;

        [XmlAttribute]
        public ProfileNumber ProfileNumber
        {
            get { return this.profileNumberField; }
            set { this.profileNumberField = value; }
        }

        [XmlAttribute]
        public string Comment
        {
            get { return this.commentField; }
            set { this.commentField = value; }
        }

        public ProfileMatch() : this(CompanyCodeToProfileNumberConverter.Default) {}

        internal ProfileMatch(ICompanyCodeToProfileNumberConverter companyCodeConverter) {
            _companyCodeConverter = companyCodeConverter;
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
                resultLogger.LogResult(this, false, "(aEvaluationData.SelectedProduct.ModelIdentifierValues == null)");
                return false;
            }

            int companyCode = _companyCodeConverter.Convert(evaluationData.SelectedProduct.ModelIdentifierValues.CompanyCode);

            if (companyCode == (int)this.ProfileNumber)
            {
                resultLogger.LogResult(this, true);
                return true;
            }

            resultLogger.LogResult(this, false);
            return false;
        }

        #endregion

    }
}
