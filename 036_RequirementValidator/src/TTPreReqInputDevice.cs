using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqInputDevice {
    
    private TTPreReqInputDeviceKeyboard keyboardField;
    
    private TTPreReqInputDevicePointingDevice pointingDeviceField;
    
    /// <remarks/>
    public TTPreReqInputDeviceKeyboard Keyboard {
        get {
            return this.keyboardField;
        }
        set {
            this.keyboardField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqInputDevicePointingDevice PointingDevice {
        get {
            return this.pointingDeviceField;
        }
        set {
            this.pointingDeviceField = value;
        }
    }
}
