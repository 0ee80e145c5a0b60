using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Waf.BsActionControllers.Common.Common;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRoot(Namespace = "http://www.schemas.example/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class RegistryDwordMatch : IEvaluator
    {
        private RegistryHive hiveField;

        private string keyField;

        private string valueNameField;

        private string valueField;

        private string commentField;

        [XmlAttribute]
        public RegistryHive Hive
        {
            get { return this.hiveField; }
            set { this.hiveField = value; }
        }

        [XmlAttribute]
        public string Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        [XmlAttribute]
        public string ValueName
        {
            get { return this.valueNameField; }
            set { this.valueNameField = value; }
        }

        [XmlAttribute(DataType = "integer")]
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

        private string RegistryPath
        {
            get { return string.Format("{0}\\{1}", this.Hive, this.Key); }
        }

        #region Evaluate

        public bool Evaluate(IEvaluationData evaluationData, IEvaluatorResultLogger resultLogger)
        {
            if (resultLogger == null)
            {
                throw new ArgumentNullException("resultLogger");
            }

            int valueInt;
            if (!int.TryParse(this.Value, out valueInt))
            {
                resultLogger.LogResult(this, false, "!(RegistryDwordMatch.Value is int)");
                return false;
            }

            var registryPath = evaluationData.ExpandTechToolString(RegistryPath);
            if (!RegistryHelper.HasKey(registryPath))
            {
                resultLogger.LogResult(this, false, "(HasKey == false)");
                return false;
            }

            var foundValue = 0;
            using (var key = RegistryHelper.OpenKey(registryPath))
            {
                if (key != null)
                {
                    var value = key.GetValue(this.ValueName);
                    if (value == null)
                    {
                        resultLogger.LogResult(this, false, "(value == null)");
                        return false;
                    }

                    if (value is int)
                    {
                        foundValue = (int)value;
                    }
                    else
                    {
                        resultLogger.LogResult(this, false, "!(value is int)");
                        return false;
                    }
                }
            }

            var isMatch = foundValue == valueInt;
            resultLogger.LogResult(this, isMatch);
            return isMatch;
        }

        #endregion

    }
}
