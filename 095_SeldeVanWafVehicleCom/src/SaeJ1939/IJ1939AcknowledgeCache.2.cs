namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	public interface IJ1939AcknowledgeCache
	{
		void Add(J1939AcknowledgeCacheKey key, J1939Acknowledge acknowledge);

		J1939Acknowledge? Get(J1939AcknowledgeCacheKey key);

		void Clear();
	}
}
