using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class TTPreReq {
    
    private TTPreReqAntivirus antivirusField;
    
    private TTPreReqGraphics graphicsField;
    
    private TTPreReqCPU cPUField;
    
    private TTPreReqTcpIPSupport tcpIPSupportField;
    
    private TTPreReqUSBSupport uSBSupportField;
    
    private TTPreReqInputDevice inputDeviceField;
    
    private TTPreReqDVDSupport dVDSupportField;
    
    private TTPreReqNetwork networkField;
    
    private TTPreReqOS[] osField;
    
    private TTPreReqOsLanguage osLanguageField;
    
    private TTPreReqRSAAccess rSAAccessField;
    
    private bool validateOsLanguageField;
    
    private bool validateAntivirusField;
    
    private bool validateGraphicsField;
    
    private bool validateCPUField;
    
    private bool validateTcpIPSupportField;
    
    private bool validateUSBSupportField;
    
    private bool validateInputDeviceField;
    
    private bool validateDVDSupportField;
    
    private bool validateNetworkField;
    
    private bool validateRamRequierdField;
    
    private bool validateDiscSpaceRequierdField;
    
    private bool validateAllField;
    
    private bool validateRSAField;
    
    /// <remarks/>
    public TTPreReqAntivirus Antivirus {
        get {
            return this.antivirusField;
        }
        set {
            this.antivirusField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqGraphics Graphics {
        get {
            return this.graphicsField;
        }
        set {
            this.graphicsField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqCPU CPU {
        get {
            return this.cPUField;
        }
        set {
            this.cPUField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqTcpIPSupport TcpIPSupport {
        get {
            return this.tcpIPSupportField;
        }
        set {
            this.tcpIPSupportField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqUSBSupport USBSupport {
        get {
            return this.uSBSupportField;
        }
        set {
            this.uSBSupportField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqInputDevice InputDevice {
        get {
            return this.inputDeviceField;
        }
        set {
            this.inputDeviceField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqDVDSupport DVDSupport {
        get {
            return this.dVDSupportField;
        }
        set {
            this.dVDSupportField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqNetwork Network {
        get {
            return this.networkField;
        }
        set {
            this.networkField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("OS")]
    public TTPreReqOS[] OS {
        get {
            return this.osField;
        }
        set {
            this.osField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqOsLanguage OsLanguage {
        get {
            return this.osLanguageField;
        }
        set {
            this.osLanguageField = value;
        }
    }
    
    /// <remarks/>
    public TTPreReqRSAAccess RSAAccess {
        get {
            return this.rSAAccessField;
        }
        set {
            this.rSAAccessField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateOsLanguage {
        get {
            return this.validateOsLanguageField;
        }
        set {
            this.validateOsLanguageField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateAntivirus {
        get {
            return this.validateAntivirusField;
        }
        set {
            this.validateAntivirusField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateGraphics {
        get {
            return this.validateGraphicsField;
        }
        set {
            this.validateGraphicsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateCPU {
        get {
            return this.validateCPUField;
        }
        set {
            this.validateCPUField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateTcpIPSupport {
        get {
            return this.validateTcpIPSupportField;
        }
        set {
            this.validateTcpIPSupportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateUSBSupport {
        get {
            return this.validateUSBSupportField;
        }
        set {
            this.validateUSBSupportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateInputDevice {
        get {
            return this.validateInputDeviceField;
        }
        set {
            this.validateInputDeviceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateDVDSupport {
        get {
            return this.validateDVDSupportField;
        }
        set {
            this.validateDVDSupportField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateNetwork {
        get {
            return this.validateNetworkField;
        }
        set {
            this.validateNetworkField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateRamRequierd {
        get {
            return this.validateRamRequierdField;
        }
        set {
            this.validateRamRequierdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateDiscSpaceRequierd {
        get {
            return this.validateDiscSpaceRequierdField;
        }
        set {
            this.validateDiscSpaceRequierdField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateAll {
        get {
            return this.validateAllField;
        }
        set {
            this.validateAllField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool ValidateRSA {
        get {
            return this.validateRSAField;
        }
        set {
            this.validateRSAField = value;
        }
    }
}
