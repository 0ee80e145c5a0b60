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
    public class PartnerSettingMatch : IEvaluator
    {
        private string keyField;

        private string valueField;

        private string commentField;

        [XmlAttribute]
        public string Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        [XmlAttribute]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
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

            if (this.Key == null)
            {
                resultLogger.LogResult(this, false, "(PartnerSettingMatch.Key == null)");
                return false;
            }

            if (evaluationData == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData == null)");
                return false;
            }

            var psl = evaluationData.PartnerSettingsList;
            if (psl == null)
            {
                resultLogger.LogResult(this, false, "(partnerSettingsList == null)");
                return false;
            }

            if (psl.ContainsKey(this.Key) && psl[this.Key].Equals(this.Value))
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
