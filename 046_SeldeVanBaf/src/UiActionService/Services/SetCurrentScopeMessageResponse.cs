using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for response object
	/// </summary>
	[DataContract]
	public class SetCurrentScopeMessageResponse : Response
    {
    }		
}
