namespace SybeNia.Common.Entities.WelvolioCentral.AuthService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void AcknowledgeSynchronizationCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void InitializeCompletedEventHandler(object sender, InitializeCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SyncNavStructureCompletedEventHandler(object sender, SyncNavStructureCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SynchronizeCompletedEventHandler(object sender, SynchronizeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SynchronizeUserCompletedEventHandler(object sender, SynchronizeUserCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SynchronizeUserWithVersionCompletedEventHandler(object sender, SynchronizeUserWithVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void SynchronizeWithVersionCompletedEventHandler(object sender, SynchronizeWithVersionCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void getAPCIPlusPasswordCompletedEventHandler(object sender, getAPCIPlusPasswordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void getBusinessAreasForClientCompletedEventHandler(object sender, getBusinessAreasForClientCompletedEventArgs e);    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://central.example/service/AuthService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum DatabaseType {
        
        /// <remarks/>
        aftermarket,
        
        /// <remarks/>
        manufacturing,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://central.example/service/AuthService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public enum StatusCode {
        /// <remarks/>
        RequestPerformedSync,
        
        /// <remarks/>
        RequestPerformedInit,
        
        /// <remarks/>
        RequestNotPerformed,
        
        /// <remarks/>
        NothingToSyncronize,
        
        /// <remarks/>
        StopClient,
        
        /// <remarks/>
        PartnerMismatch,
        
        /// <remarks/>
        NotAuthorized,

        /// <remarks/>
        NotAssigned,

        /// <remarks/>
        Success,

        /// <remarks/>
        Done,
    }

}
