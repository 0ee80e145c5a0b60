using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqNetwork {
    
    private TTPreReqNetworkInstalled installedField;
    
    private TTPreReqNetworkOnline onlineField;
    
    /// <remarks/>
    public TTPreReqNetworkInstalled Installed {
        get {
            return this.installedField;
        }
        set {
            this.installedField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqNetworkOnline Online {
        get {
            return this.onlineField;
        }
        set {
            this.onlineField = value;
        }
    }
}
