/*
 * Base class that gives the UiActionService response types one required Error member. The derived
 * response types shown add no members.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for response object
	/// </summary>
	[DataContract]
	public class Response
	{
		#region Fields

		private Error error;
		#endregion

		#region Properties

		[DataMember(IsRequired = true)]
		public Error Error
		{
			get
			{
				return this.error;
			}

			set
			{
				this.error = value;
			}
		}
		#endregion
	}
}
