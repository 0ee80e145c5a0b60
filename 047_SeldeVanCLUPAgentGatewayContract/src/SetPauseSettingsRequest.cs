using System.ServiceModel;

namespace SeldeVan.CLUP.Agent.Gateway.Contract
{
    /// <summary>
    /// A SetPauseSettingsRequest: the parameter of <see cref="IConfigurator.SetPauseSettings"/>.
    /// Nothing in the suite sends it, so it carries no body members.
    /// </summary>
    [MessageContract(IsWrapped = false)]
    public class SetPauseSettingsRequest
    {
    }
}
