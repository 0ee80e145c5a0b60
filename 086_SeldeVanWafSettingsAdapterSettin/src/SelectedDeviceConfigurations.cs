using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

/// <summary>
/// Root of the selected devices file (Settings.SelectedDevicesXml): the device chosen per adapter driver.
/// </summary>
[GeneratedCode("xsd", "4.0.30319.17929")]
[Serializable]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "", IsNullable = false)]
public partial class SelectedDeviceConfigurations
{
    private SelectedDeviceConfigurationsSelectedDeviceConfiguration[] selectedDeviceConfigurationField;

    [XmlElement("SelectedDeviceConfiguration")]
    public SelectedDeviceConfigurationsSelectedDeviceConfiguration[] SelectedDeviceConfiguration
    {
        get => selectedDeviceConfigurationField;
        set => selectedDeviceConfigurationField = value;
    }
}
