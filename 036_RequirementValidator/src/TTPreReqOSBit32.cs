using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit32 {
    
    private TTPreReqOSBit32RamRequierd ramRequierdField;
    
    private TTPreReqOSBit32DiscSpaceRequierd discSpaceRequierdField;
    
    /// <remarks/>
    public TTPreReqOSBit32RamRequierd RamRequierd {
        get {
            return this.ramRequierdField;
        }
        set {
            this.ramRequierdField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqOSBit32DiscSpaceRequierd DiscSpaceRequierd {
        get {
            return this.discSpaceRequierdField;
        }
        set {
            this.discSpaceRequierdField = value;
        }
    }
}
