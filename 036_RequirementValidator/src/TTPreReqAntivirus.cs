using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqAntivirus {
    
    private TTPreReqAntivirusInstalled installedField;
    
    private TTPreReqAntivirusUpdated updatedField;
    
    /// <remarks/>
    public TTPreReqAntivirusInstalled Installed {
        get {
            return this.installedField;
        }
        set {

            this.installedField = value;
        }
    }

    /// <remarks/>
    public TTPreReqAntivirusUpdated Updated {
        get {
            return this.updatedField;
        }
        set {
            this.updatedField = value;
        }
    }
}
