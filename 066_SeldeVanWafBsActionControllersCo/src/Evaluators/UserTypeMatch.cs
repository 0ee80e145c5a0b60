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
    public class UserTypeMatch : IEvaluator
    {
        private UserType userTypeField;

        private string commentField;

        [XmlAttribute]
        public UserType UserType
        {
            get { return this.userTypeField; }
            set { this.userTypeField = value; }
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

            if (evaluationData.CurrentUserType != (Entities.UserType)Enum.Parse(typeof(Entities.UserType), this.UserType.ToString()))
            {
                resultLogger.LogResult(this, false, "(evaluationData.CurrentUserType != UserType)");
                return false;
            }

            resultLogger.LogResult(this, true);
            return true;
        }

        #endregion
    }
}
