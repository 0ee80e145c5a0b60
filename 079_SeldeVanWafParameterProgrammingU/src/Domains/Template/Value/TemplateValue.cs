namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A template value.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(DoubleTemplateValue))]
    [XmlInclude(typeof(StringTemplateValue))]
    [XmlInclude(typeof(BooleanTemplateValue))]
    [XmlInclude(typeof(IntegerTemplateValue))]
    [XmlInclude(typeof(ComplexTemplateValue))]
    public abstract class TemplateValue : ITemplateValue
    {
    }
}
