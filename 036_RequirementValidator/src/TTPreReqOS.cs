using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOS {
    
    private TTPreReqOSBit32 bit32Field;
    
    private TTPreReqOSBit64 bit64Field;
    
    private string oSNameField;
    
    /// <remarks/>
    public TTPreReqOSBit32 Bit32 {
        get {
            return this.bit32Field;
        }
        set {
            this.bit32Field = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqOSBit64 Bit64 {
        get {
            return this.bit64Field;
        }
        set {
            this.bit64Field = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string OSName {
        get {
            return this.oSNameField;
        }
        set {
            this.oSNameField = value;
        }
    }
}
