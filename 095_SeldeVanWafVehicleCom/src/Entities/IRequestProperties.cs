namespace SeldeVan.Waf.VehicleCom.Entities
{
	/// <summary>What a fault request reads.</summary>
	public interface IFaultProperties
	{
	}

	/// <summary>Which faults a fault request keeps.</summary>
	public interface IFaultFilter
	{
	}

	/// <summary>What a node request reads.</summary>
	public interface INodeProperties
	{
	}

	/// <summary>What a readiness request reads.</summary>
	public interface IReadinessProperties
	{
	}
}
