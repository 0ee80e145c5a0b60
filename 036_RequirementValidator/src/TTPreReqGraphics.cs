using System;
using System.Xml.Serialization;
using SeldeVan.Installer.RequirementValidator;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqGraphics {
    
    private TTPreReqGraphicsScreenHeight screenHeightField;
    
    private TTPreReqGraphicsScreenWidth screenWidthField;
    
    private TTPreReqGraphicsColorMode colorModeField;
    
    /// <remarks/>
    public TTPreReqGraphicsScreenHeight ScreenHeight {
        get {
            return this.screenHeightField;
        }
        set {
            this.screenHeightField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqGraphicsScreenWidth ScreenWidth {
        get {
            return this.screenWidthField;
        }
        set {
            this.screenWidthField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqGraphicsColorMode ColorMode {
        get {
            return this.colorModeField;
        }
        set {
            this.colorModeField = value;
        }
    }
}
