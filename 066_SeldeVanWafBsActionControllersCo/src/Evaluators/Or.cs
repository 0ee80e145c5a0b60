using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class Or : IEvaluator {
        private List<object> itemsField;
        private string commentField;
        public Or() { 
            this.itemsField = new List<object>();
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("And", typeof(And))]
        [System.Xml.Serialization.XmlElementAttribute("AvailableSelectedVehicle", typeof(AvailableSelectedVehicle))]
        [System.Xml.Serialization.XmlElementAttribute("ChassisSeriesMatch", typeof(ChassisSeriesMatch))]
        [System.Xml.Serialization.XmlElementAttribute("ElectricalSystemMatch", typeof(ElectricalSystemMatch))]
        [System.Xml.Serialization.XmlElementAttribute("NetworkIsConnected", typeof(NetworkIsConnected))]
        [System.Xml.Serialization.XmlElementAttribute("UseImpactDVD", typeof(UseImpactDVD))]
        [System.Xml.Serialization.XmlElementAttribute("NewVehicleIsSelected", typeof(NewVehicleIsSelected))]
        [System.Xml.Serialization.XmlElementAttribute("Not", typeof(Not))]
        [System.Xml.Serialization.XmlElementAttribute("OBDLegislationMatch", typeof(OBDLegislationMatch))]
        [System.Xml.Serialization.XmlElementAttribute("Or", typeof(Or))]
        [System.Xml.Serialization.XmlElementAttribute("PartnerBusinessAreaMatch", typeof(PartnerBusinessAreaMatch))]
        [System.Xml.Serialization.XmlElementAttribute("PartnerSettingMatch", typeof(PartnerSettingMatch))]
        [System.Xml.Serialization.XmlElementAttribute("ProductGenerationMatch", typeof(ProductGenerationMatch))]
        [System.Xml.Serialization.XmlElementAttribute("ProductIsSelected", typeof(ProductIsSelected))]
        [System.Xml.Serialization.XmlElementAttribute("ProductMatch", typeof(ProductMatch))]
        [System.Xml.Serialization.XmlElementAttribute("ProfileMatch", typeof(ProfileMatch))]
        [System.Xml.Serialization.XmlElementAttribute("RegistryDwordMatch", typeof(RegistryDwordMatch))]
        [System.Xml.Serialization.XmlElementAttribute("RegistryStringMatch", typeof(RegistryStringMatch))]
        [System.Xml.Serialization.XmlElementAttribute("True", typeof(True))]
        [System.Xml.Serialization.XmlElementAttribute("UserAuthorizationMatch", typeof(UserAuthorizationMatch))]
        [System.Xml.Serialization.XmlElementAttribute("UserTypeMatch", typeof(UserTypeMatch))]
        [System.Xml.Serialization.XmlElementAttribute("VcnIsConnected", typeof(VcnIsConnected))]
        [System.Xml.Serialization.XmlElementAttribute("VcnIsConnectedAndUserIsAuthenticated", typeof(VcnIsConnectedAndUserIsAuthenticated))]
        [System.Xml.Serialization.XmlElementAttribute("VdaDataExists", typeof(VdaDataExists))]
        [System.Xml.Serialization.XmlElementAttribute("VdaVariantMatch", typeof(VdaVariantMatch))]
        [System.Xml.Serialization.XmlElementAttribute("VehicleDataExists", typeof(VehicleDataExists))]
        [System.Xml.Serialization.XmlElementAttribute("VehicleDataset1PartNumberMatch", typeof(VehicleDataset1PartNumberMatch))]
        [System.Xml.Serialization.XmlElementAttribute("VehicleEcuHardwarePartNumberMatch", typeof(VehicleEcuHardwarePartNumberMatch))]
        [System.Xml.Serialization.XmlElementAttribute("VehicleMainSoftwarePartNumberMatch", typeof(VehicleMainSoftwarePartNumberMatch))]
        [System.Xml.Serialization.XmlElementAttribute("VinMatch", typeof(VinMatch))]
        public List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        public bool Evaluate(IEvaluationData evaluationData, SeldeVan.Waf.BsActionControllers.Common.Common.IEvaluatorResultLogger resultLogger) {
            if (resultLogger == null) {
                throw new System.ArgumentNullException("resultLogger");
            }

            var result = this.Items != null && this.Items.Any(item => item is IEvaluator && ((IEvaluator)item).Evaluate(evaluationData, resultLogger));
            resultLogger.LogResult(this, result);
            return result;
        }
    }
}
