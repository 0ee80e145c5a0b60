/*
 * Holds message strings in one required data member. The getter returns the same list instance the
 * setter stored, so changing that list changes the request.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SeldeVan.Baf.UiActionService.Services
{
	/// <summary>
	/// Provides data format for request object
	/// </summary>
	[DataContract]
	public class SetCurrentScopeMessageRequest
	{
        #region Fields

        private List<string> messages;

        #endregion

        #region Properties

        [DataMember(IsRequired = true)]
        public List<string> Messages
        {
            get
            {
                return this.messages;
            }

            set
            {
                this.messages = value;
            }
        }

        #endregion
    }
}
