namespace SeldeVan.TechTool.ServiceWrapper.Communication.MessageInspectors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.ServiceModel.Dispatcher;
    using System.Threading;
    using SeldeVan.Baf.Common.Attributes;

	/// <summary>
	/// Provides implementation to use the provided <seealso cref="IClientOperationSelector"/>
	/// to retrieve <see cref="HttpHeaderAttribute"/>'s
	/// decorated to the provided methods.
	/// </summary>
	internal class ContractInspectorClientOperationSelector : IContractInspectorClientOperationSelector
	{
		private readonly IClientOperationSelector inner;
		private readonly ThreadLocal<MethodBase> operationMethod = new ThreadLocal<MethodBase>();

		/// <summary>
		/// Initializes a new instance of the <see cref="ContractInspectorClientOperationSelector"/>
		/// class.
		/// </summary>
		/// <param name="inner">The inner instance.</param>
		public ContractInspectorClientOperationSelector(IClientOperationSelector inner)
		{
			this.inner = inner;
		}

		/// <summary>
		/// Returns the Local Operation Name of the bound to the given method/parameters.
		/// </summary>
		/// <param name="method">
		/// The method from whose attrbutes the result is
		/// computed.
		/// </param>
		/// <param name="parameters">
		/// The parameters are the parameters to the method
		/// being called.
		/// </param>
		/// <returns>
		/// The name of the operation that matches the method and / or parameters
		/// given.
		/// </returns>
		public string SelectOperation(MethodBase method, object[] parameters)
		{
			this.operationMethod.Value = method;
			return this.inner.SelectOperation(method, parameters);
		}

		/// <summary>
		/// Determines whether it is required that the parameters 
		/// to a method to select a method name.
		/// </summary>
		/// <remarks>
		/// Always true, so that WCF does not cache the selection per method and calls
		/// <see cref="SelectOperation"/> on every call, on the calling thread.
		/// </remarks>
		public bool AreParametersRequiredForSelection
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the action 
		/// </summary>
		/// <exception cref="InvalidOperationException">This can only be called after the operation is called from client side.</exception>
		public string GetAction()
		{
			if (this.operationMethod.Value == null)
			{
				throw new InvalidOperationException("This can only be called after the operation is called from client side.");
			}
			return this.operationMethod.Value.GetCustomAttribute<OperationContractAttribute>()?.Action;
		}

		/// <summary>
		/// Gets the HTTP headers.
		/// </summary>
		/// <returns>The dictionary containing the headers.</returns>
		public IDictionary<string, string> GetHttpHeaders()
		{
			if (this.operationMethod.Value == null)
			{
				throw new InvalidOperationException("This can only be called after the operation is called from client side.");
			}

			return this.operationMethod.Value.GetCustomAttributes<HttpHeaderAttribute>().ToDictionary(
				header => header.Name,
				header => header.Value);
		}
	}
}
