namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Base class for NodeIds. Node(ECU) can have more the one nodeId.
    /// For example when Node doesn't support NodeId in TEA2 format then NodeName could be used instead.
    /// </summary>
    public abstract class NodeId
    {
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        protected NodeId()
        {
        }
    }
}
