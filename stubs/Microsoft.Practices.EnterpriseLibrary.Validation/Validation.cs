// Stand-in for Microsoft.Practices.EnterpriseLibrary.Validation (Enterprise Library Validation block):
// Validation.Validate<T>(target, rulesets) runs the validator attributes found on T's public properties and fields that
// belong to one of the given rulesets (an attribute without Ruleset belongs to the default ruleset "") and collects
// the failures as ValidationResults.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
	public static class Validation
	{
		public static ValidationResults Validate<T>(T target, params string[] rulesets)
		{
			if (rulesets == null || rulesets.Length == 0)
			{
				rulesets = new[] { string.Empty };
			}

			ValidationResults results = new ValidationResults();
			const BindingFlags Public = BindingFlags.Public | BindingFlags.Instance;
			IEnumerable<MemberInfo> members = typeof(T).GetProperties(Public).Where(p => p.GetIndexParameters().Length == 0)
				.Cast<MemberInfo>().Concat(typeof(T).GetFields(Public));

			foreach (MemberInfo member in members)
			{
				IEnumerable<ValidatorAttribute> attributes = member.GetCustomAttributes(typeof(ValidatorAttribute), true)
					.Cast<ValidatorAttribute>().Where(a => rulesets.Contains(a.Ruleset ?? string.Empty));
				foreach (ValidatorAttribute attribute in attributes)
				{
					object value = target == null ? null : ValueOf(member, target);
					attribute.CreateValidator().Validate(value, target, member.Name, results);
				}
			}

			return results;
		}

		private static object ValueOf(MemberInfo member, object target)
		{
			PropertyInfo property = member as PropertyInfo;
			return property != null ? property.GetValue(target, null) : ((FieldInfo)member).GetValue(target);
		}
	}

	public class ValidationResult
	{
		public ValidationResult(string message, object target, string key, string tag, Validator validator)
		{
			Message = message;
			Target = target;
			Key = key;
			Tag = tag;
			Validator = validator;
		}

		public string Message { get; private set; }

		public object Target { get; private set; }

		public string Key { get; private set; }

		public string Tag { get; private set; }

		public Validator Validator { get; private set; }
	}

	public class ValidationResults : IEnumerable<ValidationResult>
	{
		private readonly List<ValidationResult> results = new List<ValidationResult>();

		public bool IsValid
		{
			get { return results.Count == 0; }
		}

		public int Count
		{
			get { return results.Count; }
		}

		public void AddResult(ValidationResult result)
		{
			results.Add(result);
		}

		public IEnumerator<ValidationResult> GetEnumerator()
		{
			return results.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>Checks one value; a failing check adds a result.</summary>
	public abstract class Validator
	{
		protected Validator(string messageTemplate, string tag)
		{
			MessageTemplate = messageTemplate;
			Tag = tag;
		}

		public string MessageTemplate { get; set; }

		public string Tag { get; set; }

		public abstract void Validate(object value, object target, string key, ValidationResults results);
	}
}
