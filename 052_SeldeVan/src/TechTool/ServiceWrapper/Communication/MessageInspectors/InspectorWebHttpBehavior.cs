using System.ServiceModel.Description;

namespace SeldeVan.TechTool.ServiceWrapper.Communication.MessageInspectors
{
	/// <summary>
	/// Provides the <see cref="WebHttpClientMessageInspector"/> enabled
	/// Web Http behaviour.
	/// </summary>
	public class InspectorWebHttpBehavior : WebHttpBehavior
	{
		/// <summary>
		/// Gets the <see cref="IContractInspectorClientOperationSelector"/>.
		/// </summary>
		private IContractInspectorClientOperationSelector operationSelector;

		/// <summary>
		/// Implements the client-side aspect of a cross-cutting behavior that uses a custom
		/// <see cref="System.ServiceModel.Dispatcher.IClientOperationSelector"/>.
		/// </summary>
		/// <param name="endpoint">The endpoint that is to be customized.</param>
		/// <param name="clientRuntime">
		/// The client runtime to be customized.
		/// </param>
		public override void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
		{
			base.ApplyClientBehavior(endpoint, clientRuntime);
			this.operationSelector = new ContractInspectorClientOperationSelector(clientRuntime.OperationSelector);
			clientRuntime.OperationSelector = this.operationSelector;
			var inspector = new WebHttpClientMessageInspector(this.operationSelector);
			clientRuntime.MessageInspectors.Add(inspector);
		}
	}
}
