// Stand-in for Microsoft.Web.Services3.Design (WSE 3.0): Policy, PolicyAssertion, SecurityPolicyAssertion and
// FilterCreationContext; a policy is an ordered list of assertions, each of which makes the filters of one pipeline.
using System.Collections.ObjectModel;

namespace Microsoft.Web.Services3.Design
{
	public class Policy
	{
		private readonly Collection<PolicyAssertion> assertions = new Collection<PolicyAssertion>();

		public Policy()
		{
		}

		public Policy(params PolicyAssertion[] assertions)
		{
			foreach (PolicyAssertion assertion in assertions)
			{
				this.assertions.Add(assertion);
			}
		}

		public Collection<PolicyAssertion> Assertions
		{
			get { return assertions; }
		}
	}

	public class FilterCreationContext
	{
	}

	public abstract class PolicyAssertion
	{
		public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);

		public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);

		public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);

		public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
	}

	public abstract class SecurityPolicyAssertion : PolicyAssertion
	{
		/// <summary>The actor (role) the security header is meant for; empty for the ultimate receiver.</summary>
		public string ServiceActor { get; set; } = string.Empty;
	}
}
