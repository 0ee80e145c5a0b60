using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit64 {
    
    private TTPreReqOSBit64RamRequierd ramRequierdField;
    
    private TTPreReqOSBit64DiscSpaceRequierd discSpaceRequierdField;
    
    /// <remarks/>
    public TTPreReqOSBit64RamRequierd RamRequierd {
        get {
            return this.ramRequierdField;
        }
        set {
            this.ramRequierdField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqOSBit64DiscSpaceRequierd DiscSpaceRequierd {
        get {
            return this.discSpaceRequierdField;
        }
        set {
            this.discSpaceRequierdField = value;
        }
    }
}
