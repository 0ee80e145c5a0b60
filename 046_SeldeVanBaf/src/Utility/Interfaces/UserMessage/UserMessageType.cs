namespace SeldeVan.Baf.Utility.Interfaces.UserMessage
{
	/// <summary>
	/// Defines different types of user messages.
	/// </summary>
	public enum UserMessageType
	{
		/// <summary>
		/// Information type of message.
		/// </summary>
		Information,

		/// <summary>
		/// Confirmation type of message.
		/// </summary>
		Confirmation,

		/// <summary>
		/// Warning type of message.
		/// </summary>
		Warning,

		/// <summary>
		/// Error type of message.
		/// </summary>
		Error,

		/// <summary>
		/// Error type of message without send concern button.
		/// </summary>
		ErrorWithoutSendConcernReport,

		/// <summary>
        /// Authorization type of message
		/// </summary>
		Authorization,

		// Other names the callers give the same message types.
		Info = Information,
		Informative = Information,
		Question = Confirmation,
		Critical = Error,
		Lock = Authorization,
		NotAuthorized = Authorization,
	}
}
