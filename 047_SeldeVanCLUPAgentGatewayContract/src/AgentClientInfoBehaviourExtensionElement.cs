/*
 * Lets WCF configuration files attach AgentClientInfoBehaviour to an endpoint by name; WCF calls
 * CreateBehavior to get a fresh instance.
 */
using System;
using System.ServiceModel.Configuration;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    public class AgentClientInfoBehaviourExtensionElement : BehaviorExtensionElement
    {

        protected override object CreateBehavior()
        {
            return new AgentClientInfoBehaviour();
        }

        public override Type BehaviorType
        {
            get { return typeof(AgentClientInfoBehaviour); }
        }
    }
}
