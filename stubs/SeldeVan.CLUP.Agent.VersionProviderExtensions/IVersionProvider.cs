// Stand-in for the outside assembly SeldeVan.CLUP.Agent.VersionProviderExtensions: the interface the CLUP
// update agent loads a track's version provider by (061 implements it).
using System.Collections.Generic;

namespace SeldeVan.CLUP.Agent.VersionProviderExtensions
{
    public interface IVersionProvider
    {
        /// <summary>Names of the parameters the agent passes to GetVersion.</summary>
        List<string> RequiredParameterList();

        /// <summary>The installed version of the track.</summary>
        string GetVersion(string trackName, Dictionary<string, object> parameters);
    }
}
