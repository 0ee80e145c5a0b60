using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
	/// <summary>
	/// Contains all of the logic that is necessary to add additional security
	/// strategies within the context of the service wrapper.
	/// </summary>
	public class CompositeSecurityStrategy : SecurityStrategyBase
	{
		private readonly IList<ISecurityStrategy> securityStrategyList = new List<ISecurityStrategy>();

		/// <summary>
		/// Add a new strategy to the composite list.
		/// </summary>
		/// <param name="securityStrategy">The new security strategy to add.</param>
		public virtual void Add(ISecurityStrategy securityStrategy)
		{
			securityStrategyList.Add(securityStrategy);
		}

		/// <summary>
		/// Remove a strategy from the composite list.
		/// </summary>
		/// <param name="securityStrategy">The security strategy to remove.</param>
		public virtual void Remove(ISecurityStrategy securityStrategy)
		{
			securityStrategyList.Remove(securityStrategy);
		}

		/// <summary>
		/// Return the security strategy at the given index within the composite list.
		/// </summary>
		/// <param name="index">The index at which the security strategy can be found.</param>
		/// <returns>The resolved security strategy.</returns>
		public virtual ISecurityStrategy GetChild(int index)
		{
			return securityStrategyList[index];
		}

		/// <summary>
		/// Applies every security strategy in the composite list.
		/// </summary>
		/// <param name="operationContext">the current operation context</param>
		/// <param name="serviceUri">the endpoint address for the service being called</param>
		/// <param name="binding">the service endpoint</param>
		public override void Secure(OperationContext operationContext, Uri serviceUri, Binding binding)
		{
			base.Secure(operationContext, serviceUri, binding);
			foreach (var securityStrategy in securityStrategyList)
			{
				securityStrategy.Secure(operationContext, serviceUri, binding);
			}
		}

		/// <summary>
		/// <para>Add headers to the channel factory to be sent in every transaction
		/// to the web service.</para>
		/// </summary>
		/// <typeparam name="TService">The service interface</typeparam>
		/// <param name="factory">ChannelFactory</param>
		public override void SecureChannelFactory<TService>(IChannelFactory<TService> factory)
		{
			base.SecureChannelFactory(factory);
			foreach (var securityStrategy in securityStrategyList)
			{
				securityStrategy.SecureChannelFactory(factory);
			}
		}
	}
}
