/*
 * Request to open a business service. It names the application, a method and that method's input
 * data, plus the Popup, Modal and Reload flags, and a parallel ReturnTo set for where to go back
 * afterwards. Every property is a plain field-backed accessor marked IsRequired = true. An
 * incoming message must therefore contain all eleven members, including each boolean, or
 * deserialization fails.
 */
using System;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for request object
	/// </summary>
	[DataContract]
	public class OpenBusinessServiceRequest
	{
		#region Fields

		private string applicationId;

		private string method;

		/// <summary>
		/// Kept as an opaque string, and nothing here parses or checks it.
		/// </summary>
		private string methodInputData;

		private bool popup;

        private bool modal;

        private bool reload;

        /// <summary>
        /// The ReturnTo fields mirror ApplicationId, Method, Popup, Modal and Reload, but there is
        /// no ReturnTo counterpart for MethodInputData.
        /// </summary>
        private string returnToApplicationId;

		private string returnToMethod;

		private bool returnToPopup;

        private bool returnToModal;

        private bool returnToReload;

		#endregion

		#region Properties

		/// <summary>
		/// IsRequired only demands that the element is present. No check on the string's content is
		/// made here.
		/// </summary>
		[DataMember(IsRequired = true)]
		public string ApplicationId
		{
			get
			{
				return this.applicationId;
			}

			set
			{
				this.applicationId = value;
			}
		}

		[DataMember(IsRequired = true)]
		public string Method
		{
			get
			{
				return this.method;
			}

			set
			{
				this.method = value;
			}
		}

		[DataMember(IsRequired = true)]
		public string MethodInputData
		{
			get
			{
				return this.methodInputData;
			}

			set
			{
				this.methodInputData = value;
			}
		}

		[DataMember(IsRequired = true)]
		public bool Popup
		{
			get
			{
				return this.popup;
			}

			set
			{
				this.popup = value;
			}
		}

        [DataMember(IsRequired = true)]
        public bool Modal
        {
            get
            {
                return this.modal;
            }

            set
            {
                this.modal = value;
            }
        }


        [DataMember(IsRequired = true)]
        public bool Reload
        {
            get
            {
                return this.reload;
            }

            set
            {
                this.reload = value;
            }
        }

		[DataMember(IsRequired = true)]
		public string ReturnToApplicationId
		{
			get
			{
				return this.returnToApplicationId;
			}

			set
			{
				this.returnToApplicationId = value;
			}
		}

		[DataMember(IsRequired = true)]
		public string ReturnToMethod
		{
			get
			{
				return this.returnToMethod;
			}

			set
			{
				this.returnToMethod = value;
			}
		}

		[DataMember(IsRequired = true)]
		public bool ReturnToPopup
		{
			get
			{
				return this.returnToPopup;
			}

			set
			{
				this.returnToPopup = value;
			}
		}

        [DataMember(IsRequired = true)]
        public bool ReturnToModal
        {
            get
            {
                return this.returnToModal;
            }

            set
            {
                this.returnToModal = value;
            }
        }


        [DataMember(IsRequired = true)]
        public bool ReturnToReload
        {
            get
            {
                return this.returnToReload;
            }

            set
            {
                this.returnToReload = value;
            }
        }

        #endregion
    }
}
