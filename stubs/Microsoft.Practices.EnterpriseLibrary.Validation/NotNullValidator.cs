// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation.Validators (Enterprise Library Validation block):
// ValidatorAttribute and the NotNullValidator, which fails a null value.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Validation.Validators
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
	public abstract class ValidatorAttribute : Attribute
	{
		/// <summary>The ruleset the check belongs to; "" (the default ruleset) when not set.</summary>
		public string Ruleset { get; set; }

		public string Tag { get; set; }

		public string MessageTemplate { get; set; }

		public abstract Validator CreateValidator();
	}

	public class NotNullValidator : Validator
	{
		internal const string DefaultMessage = "The value cannot be null.";

		public NotNullValidator(string messageTemplate, string tag)
			: base(messageTemplate, tag)
		{
		}

		public override void Validate(object value, object target, string key, ValidationResults results)
		{
			if (value == null)
			{
				results.AddResult(new ValidationResult(MessageTemplate, target, key, Tag, this));
			}
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
	public sealed class NotNullValidatorAttribute : ValidatorAttribute
	{
		public override Validator CreateValidator()
		{
			return new NotNullValidator(MessageTemplate ?? NotNullValidator.DefaultMessage, Tag);
		}
	}
}
