namespace SeldeVan.Baf.Utility.Interfaces.UserMessage
{
	/// <summary>
	/// Defines the interface of the ButtonDefinition.
	/// </summary>
	public interface IButtonDefinition
	{
		/// <summary>
		/// Gets the label button text for true.
		/// </summary>
		/// <value>The label button text for true.</value>
		string LabelForTrue { get; }

		/// <summary>
		/// Gets the label button text for false.
		/// </summary>
		/// <value>The label button text for false.</value>
		string LabelForFalse { get; }

		/// <summary>
		/// Gets the default button action.
		/// </summary>
		/// <value>The default button.</value>
		DefaultAction DefaultAction { get; }
	}

	/// <summary>
	/// Default button action
	/// </summary>
	public enum DefaultAction
	{
		/// <summary>
		/// Default action to true
		/// </summary>
		DefaultToTrue,

		/// <summary>
		/// Default action to false
		/// </summary>
		DefaultToFalse,

		// Other names the callers give the true (first) and the false (second) button.
		First = DefaultToTrue,
		Button1 = DefaultToTrue,
		Positive = DefaultToTrue,
		True = DefaultToTrue,
		Primary = DefaultToTrue,
		Second = DefaultToFalse,
		Negative = DefaultToFalse,
		False = DefaultToFalse,
		Secondary = DefaultToFalse
	}
}
