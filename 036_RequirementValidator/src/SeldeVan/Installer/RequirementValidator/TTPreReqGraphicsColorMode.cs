namespace SeldeVan.Installer.RequirementValidator {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.17929")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum TTPreReqGraphicsColorMode {
        [System.Xml.Serialization.XmlEnumAttribute("8-Bit")]
        Item8Bit,
        
        [System.Xml.Serialization.XmlEnumAttribute("16-Bit")]
        Item16Bit,
        
        [System.Xml.Serialization.XmlEnumAttribute("24-Bit")]
        Item24Bit,
        
        [System.Xml.Serialization.XmlEnumAttribute("32-Bit")]
        Item32Bit,
        
        [System.Xml.Serialization.XmlEnumAttribute("64-Bit")]
        Item64Bit,
    }
}
