using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

[GeneratedCode("xsd", "4.0.30319.17929")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public partial class SelectedDeviceConfigurationsSelectedDeviceConfiguration
{
    private string driverField;
    private string selectedDeviceIDField;

    public string Driver
    {
        get => driverField;
        set => driverField = value;
    }

    public string SelectedDeviceID
    {
        get => selectedDeviceIDField;
        set => selectedDeviceIDField = value;
    }

}
