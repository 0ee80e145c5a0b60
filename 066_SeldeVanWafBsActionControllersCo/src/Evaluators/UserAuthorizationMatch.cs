using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using SeldeVan.Waf.BsActionControllers.Common.Common;
using SeldeVan.Waf.Utility.ServiceHelpers;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRoot(Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class UserAuthorizationMatch : IEvaluator
    {
        private string actionIdField;

        private string commentField;

        private readonly IUserAuthorization _userAuthorization;

        [XmlAttribute]
        public string ActionId
        {
            get { return this.actionIdField; }
            set { this.actionIdField = value; }
        }

        [XmlAttribute]
        public string Comment
        {
            get { return this.commentField; }
            set { this.commentField = value; }
        }

        internal UserAuthorizationMatch(IUserAuthorization userAuthorization)
        {
            _userAuthorization = userAuthorization;
        }

        public UserAuthorizationMatch()
            :this(new UserAuthorizationWelvolio())
        {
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

            if (String.IsNullOrEmpty(evaluationData.CurrentUserId))
            {
                resultLogger.LogResult(this, false, "(String.IsNullOrEmpty(evaluationData.CurrentUserId))");
                return false;
            }

            if (!IsAuthorized(evaluationData.CurrentUserId, evaluationData.PartnerBusinessAreaList))
            {
                resultLogger.LogResult(this, false, "(!IsAuthorized(evaluationData.CurrentUserId))");
                return false;
            }

            resultLogger.LogResult(this, true);
            return true;
        }

        private bool IsAuthorized(string userId, IEnumerable<string> businessAreas)
        {
            string notUsed;
            businessAreas = businessAreas ?? new string[]{};
            if (!businessAreas.Any())
            {
                return _userAuthorization.IsAuthorized(_userAuthorization.GetCategory(userId, string.Empty), ActionId, out notUsed);
            }
            return businessAreas.Select(businessArea => _userAuthorization.GetCategory(userId, businessArea)).Any(category => !string.IsNullOrEmpty(category) && _userAuthorization.IsAuthorized(category, ActionId, out notUsed));
        }

        #endregion
    }
}
