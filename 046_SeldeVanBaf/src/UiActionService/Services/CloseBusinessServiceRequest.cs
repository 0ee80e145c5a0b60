using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for request object
	/// </summary>
	[DataContract]
	public class CloseBusinessServiceRequest : Response
	{
        #region Properties

        [DataMember(IsRequired = true)]
        public string ApplicationId
        {
            get;
            set;
        }

		#endregion
	}
}
