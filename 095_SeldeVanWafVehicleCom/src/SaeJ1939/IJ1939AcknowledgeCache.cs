using System.Collections.Concurrent;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	/// <summary>
	/// Represents a cache for J1939 acknowledge responses.
	/// Can be used to store and retrieve acknowledges based on a <see cref="J1939AcknowledgeCacheKey"/>.
	/// </summary>
	public interface IJ1939AcknowledgeCache
	{
		void Add(J1939AcknowledgeCacheKey key, J1939Acknowledge acknowledge);

		J1939Acknowledge? Get(J1939AcknowledgeCacheKey key);

		void Clear();
	}

	/// <summary>
	/// Default implementation of the <see cref="IJ1939AcknowledgeCache"/> interface using a <see cref="ConcurrentDictionary{TKey,TValue}"/>.
	/// </summary>
	public class J1939AcknowledgeCache : IJ1939AcknowledgeCache
	{
		public static readonly IJ1939AcknowledgeCache Default = new J1939AcknowledgeCache();

		private readonly ConcurrentDictionary<J1939AcknowledgeCacheKey, J1939Acknowledge> _cache = new ConcurrentDictionary<J1939AcknowledgeCacheKey, J1939Acknowledge>();

		/// <summary>
		/// Adds an acknowledge for a specific key to the cache.
		/// </summary>
		public void Add(J1939AcknowledgeCacheKey key, J1939Acknowledge acknowledge)
		{
			Tracer.TraceVerboseEntered();
			Tracer.TraceInformation("J1939AcknowledgeCacheKey: PGN={0}, Address={1}", key.PGN, key.Address);
			
			_cache[key] = acknowledge;
			
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Retrieves an acknowledge value from the cache given a key.
		/// </summary>
		/// <returns>The acknowledge value or null if key does not exist in cache.</returns>
		public J1939Acknowledge? Get(J1939AcknowledgeCacheKey key)
		{
			Tracer.TraceVerboseEntered();
			Tracer.TraceInformation("J1939AcknowledgeCacheKey: PGN={0}, Address={1}", key.PGN, key.Address);

			J1939Acknowledge acknowledge;
			if (_cache.TryGetValue(key, out acknowledge))
			{
				Tracer.TraceInformation("Found in cache.");
				Tracer.TraceVerboseLeaving();
				return acknowledge;
			}

			Tracer.TraceInformation("Not found in cache.");
			Tracer.TraceVerboseLeaving();
			return null;
		}

		/// <summary>
		/// Clears the cache.
		/// </summary>
		public void Clear()
		{
			Tracer.TraceVerboseEntered();

			_cache.Clear();

			Tracer.TraceVerboseLeaving();
		}
	}
}
