namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    using System.Xml.Serialization;

    // The attribute types of the rule file format (BsActionControllerBooleanLogic.xsd), as the evaluators read them.

    /// <summary>A product profile; the value is the profile number.</summary>
    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum ProfileNumber
    {
        [XmlEnum("1")] Item1 = 1,
        [XmlEnum("2")] Item2 = 2,
    }

    /// <summary>The product generation: 0 EE, 1 CEM, 2 CEA, 3 CEB (ProductGenerationMatch).</summary>
    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum ProductGenerationNumber
    {
        [XmlEnum("0")] Item0 = 0,
        [XmlEnum("1")] Item1 = 1,
        [XmlEnum("2")] Item2 = 2,
        [XmlEnum("3")] Item3 = 3,
    }

    /// <summary>Compare strings for equality or by regular expression.</summary>
    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum StringMatchMethod
    {
        Exact,
        RegEx,
    }

    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum ElectricalSystem
    {
        Tea2,
        Tea2Plus,
        Tea,
        Old,
        Other,
    }

    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum Boolean
    {
        @true,
        @false,
    }

    /// <summary>A partner business area, as the partner data service names it.</summary>
    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum BusinessArea
    {
        TRUCK,
        BUS,
        CE,
    }

    /// <summary>The registry root of a registry rule, named as the registry path starts (046 RegistryHelper).</summary>
    [XmlType(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    public enum RegistryHive
    {
        HKEY_CLASSES_ROOT,
        HKEY_CURRENT_USER,
        HKEY_LOCAL_MACHINE,
        HKEY_USERS,
        HKEY_CURRENT_CONFIG,
    }
}
