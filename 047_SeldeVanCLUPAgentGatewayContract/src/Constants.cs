namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// Constants shared by the gateway contracts.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The XML namespace of the agent gateway contracts.
        /// </summary>
        public const string Namespace = "http://torronix.net/clup";
    }
}
