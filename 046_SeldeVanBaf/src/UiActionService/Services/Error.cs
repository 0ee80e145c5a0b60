/*
 * Error payload used by Response, with a code, a description and a nested InnerError. Nesting can
 * form a chain that ends at a null InnerError. All three members are IsRequired, so deserializing
 * a message that lacks any of them fails.
 */
using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for error object
	/// </summary>
	[DataContract]
	public class Error
	{
		#region Fields

		private int errorCode;

		private string description;

		private Error innerError;

		#endregion

		#region Properties

		[DataMember(IsRequired = true)]
		public int ErrorCode
		{
			get
			{
				return this.errorCode;
			}

			set
			{
				this.errorCode = value;
			}
		}

		[DataMember(IsRequired = true)]
		public string Description
		{
			get
			{
				return this.description;
			}

			set
			{
				this.description = value;
			}
		}

		[DataMember(IsRequired = true)]
		public Error InnerError
		{
			get
			{
				return this.innerError;
			}

			set
			{
				this.innerError = value;
			}
		}

		#endregion
	}

}
