using System;
using System.Xml.Serialization;

// xsd-generated element classes of TTPreReq (the TTPreReq.xsd was not shipped): written from the members Validator reads.

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqCPU {

    private TTPreReqCPUNoOfProcessors noOfProcessorsField;

    /// <remarks/>
    public TTPreReqCPUNoOfProcessors NoOfProcessors {
        get {
            return this.noOfProcessorsField;
        }
        set {
            this.noOfProcessorsField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqCPUNoOfProcessors {

    private int minValueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int MinValue {
        get {
            return this.minValueField;
        }
        set {
            this.minValueField = value;
        }
    }

    private int maxValueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int MaxValue {
        get {
            return this.maxValueField;
        }
        set {
            this.maxValueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqTcpIPSupport {

    private TTPreReqTcpIPSupportAvailable availableField;

    /// <remarks/>
    public TTPreReqTcpIPSupportAvailable Available {
        get {
            return this.availableField;
        }
        set {
            this.availableField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqTcpIPSupportAvailable {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqUSBSupport {

    private TTPreReqUSBSupportAvailable availableField;

    /// <remarks/>
    public TTPreReqUSBSupportAvailable Available {
        get {
            return this.availableField;
        }
        set {
            this.availableField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqUSBSupportAvailable {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqDVDSupport {

    private TTPreReqDVDSupportAvailable availableField;

    /// <remarks/>
    public TTPreReqDVDSupportAvailable Available {
        get {
            return this.availableField;
        }
        set {
            this.availableField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqDVDSupportAvailable {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOsLanguage {

    private TTPreReqOsLanguageLanguage languageField;

    /// <remarks/>
    public TTPreReqOsLanguageLanguage Language {
        get {
            return this.languageField;
        }
        set {
            this.languageField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOsLanguageLanguage {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqRSAAccess {

    private TTPreReqRSAAccessAvailable availableField;

    /// <remarks/>
    public TTPreReqRSAAccessAvailable Available {
        get {
            return this.availableField;
        }
        set {
            this.availableField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqRSAAccessAvailable {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqAntivirusInstalled {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqAntivirusUpdated {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqInputDeviceKeyboard {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqInputDevicePointingDevice {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqNetworkInstalled {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqNetworkOnline {

    private bool mandatoryField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public bool Mandatory {
        get {
            return this.mandatoryField;
        }
        set {
            this.mandatoryField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqGraphicsScreenHeight {

    private int minValueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int MinValue {
        get {
            return this.minValueField;
        }
        set {
            this.minValueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqGraphicsScreenWidth {

    private int minValueField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int MinValue {
        get {
            return this.minValueField;
        }
        set {
            this.minValueField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit32RamRequierd {

    private double gBField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double GB {
        get {
            return this.gBField;
        }
        set {
            this.gBField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit32DiscSpaceRequierd {

    private double gBField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double GB {
        get {
            return this.gBField;
        }
        set {
            this.gBField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit64RamRequierd {

    private double gBField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double GB {
        get {
            return this.gBField;
        }
        set {
            this.gBField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class TTPreReqOSBit64DiscSpaceRequierd {

    private double gBField;

    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public double GB {
        get {
            return this.gBField;
        }
        set {
            this.gBField = value;
        }
    }
}
