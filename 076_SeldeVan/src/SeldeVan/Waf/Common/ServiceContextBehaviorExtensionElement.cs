/*
 * Lets WCF configuration register the SOAP service-context behavior under a behavior extension
 * name. The config system reads BehaviorType and calls CreateBehavior to get a fresh
 * SoapServiceContextBehavior.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel.Configuration;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ServiceContextBehaviorExtensionElement : BehaviorExtensionElement
    {
        protected override object CreateBehavior()
        {
            return new SoapServiceContextBehavior();
        }

        public override Type BehaviorType
        {
            get { return typeof(SoapServiceContextBehavior); }
        }
    }
}
