using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Microsoft.Practices.Unity.Configuration;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    ///     This class contains the helper extension required for Dispatcher behaviour extension element
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ServiceContextBehaviorExtensionElement : System.ServiceModel.Configuration.BehaviorExtensionElement
    {
        protected override object CreateBehavior() { return new SoapServiceContextBehavior(); }

        public override Type BehaviorType { get { return typeof(SoapServiceContextBehavior); } }
    }
}
