namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    using SeldeVan.Waf.BsActionControllers.Common.Common;

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class And : IEvaluator
    {
        private List<object> itemsField;
        
        private string commentField;
        
        public And()
        {
            this.itemsField = new List<object>();
        }

        [XmlElementAttribute("And", typeof(And))]
        [XmlElementAttribute("AvailableSelectedVehicle", typeof(AvailableSelectedVehicle))]
        [XmlElementAttribute("ChassisSeriesMatch", typeof(ChassisSeriesMatch))]
        [XmlElementAttribute("ElectricalSystemMatch", typeof(ElectricalSystemMatch))]
        [XmlElementAttribute("NetworkIsConnected", typeof(NetworkIsConnected))]
        [XmlElementAttribute("UseImpactDVD", typeof(UseImpactDVD))]
        [XmlElementAttribute("NewVehicleIsSelected", typeof(NewVehicleIsSelected))]
        [XmlElementAttribute("Not", typeof(Not))]
        [XmlElementAttribute("OBDLegislationMatch", typeof(OBDLegislationMatch))]
        [XmlElementAttribute("Or", typeof(Or))]
        [XmlElementAttribute("PartnerBusinessAreaMatch", typeof(PartnerBusinessAreaMatch))]
        [XmlElementAttribute("PartnerSettingMatch", typeof(PartnerSettingMatch))]
        [XmlElementAttribute("ProductGenerationMatch", typeof(ProductGenerationMatch))]
        [XmlElementAttribute("ProductIsSelected", typeof(ProductIsSelected))]
        [XmlElementAttribute("ProductMatch", typeof(ProductMatch))]
        [XmlElementAttribute("ProfileMatch", typeof(ProfileMatch))]
        [XmlElementAttribute("RegistryDwordMatch", typeof(RegistryDwordMatch))]
        [XmlElementAttribute("RegistryStringMatch", typeof(RegistryStringMatch))]
        [XmlElementAttribute("True", typeof(True))]
        [XmlElementAttribute("UserAuthorizationMatch", typeof(UserAuthorizationMatch))]
        [XmlElementAttribute("UserTypeMatch", typeof(UserTypeMatch))]
        [XmlElementAttribute("VcnIsConnected", typeof(VcnIsConnected))]
        [XmlElementAttribute("VcnIsConnectedAndUserIsAuthenticated", typeof(VcnIsConnectedAndUserIsAuthenticated))]
        [XmlElementAttribute("VdaDataExists", typeof(VdaDataExists))]
        [XmlElementAttribute("VdaVariantMatch", typeof(VdaVariantMatch))]
        [XmlElementAttribute("VehicleDataExists", typeof(VehicleDataExists))]
        [XmlElementAttribute("VehicleDataset1PartNumberMatch", typeof(VehicleDataset1PartNumberMatch))]
        [XmlElementAttribute("VehicleEcuHardwarePartNumberMatch", typeof(VehicleEcuHardwarePartNumberMatch))]
        [XmlElementAttribute("VehicleMainSoftwarePartNumberMatch", typeof(VehicleMainSoftwarePartNumberMatch))]
        [XmlElementAttribute("VinMatch", typeof(VinMatch))]
        public List<object> Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
        
        [XmlAttributeAttribute()]
        public string Comment
        {
            get { return this.commentField; }
            set { this.commentField = value; }
        }
        
        public bool Evaluate(IEvaluationData evaluationData, IEvaluatorResultLogger resultLogger)
        {
            if (resultLogger == null)
            {
                throw new ArgumentNullException("resultLogger");
            }

            var responseTrue = this.Items != null && this.Items.Any() && this.Items.All(item => (item is IEvaluator) && ((IEvaluator)item).Evaluate(evaluationData, resultLogger));

            resultLogger.LogResult(this, responseTrue, null);

            return responseTrue;
        }
    }
}
