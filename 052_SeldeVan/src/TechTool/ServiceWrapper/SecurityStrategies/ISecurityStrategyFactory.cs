namespace SeldeVan.TechTool.ServiceWrapper.SecurityStrategies
{
	/// <summary>
	/// Allows a way to create a security strategy instance for a service client without breaking dependency rules.
	/// </summary>
	public interface ISecurityStrategyFactory : Factories.IFactory<ISecurityStrategy>
	{}
}
