#pragma warning disable 1591

namespace JetBrains.Annotations
{
  [System.AttributeUsage(System.AttributeTargets.Constructor | System.AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
  public sealed class StringFormatMethodAttribute : System.Attribute
  {
    public StringFormatMethodAttribute(string formatParameterName)
    {
      FormatParameterName = formatParameterName;
    }

    public string FormatParameterName
    {
      get;
      // Because the setter is private, the format parameter name is fixed once the attribute is
      // constructed.
      private set;
    }
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
  public sealed class InvokerParameterNameAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.All, AllowMultiple = false, Inherited = true)]
  public sealed class LocalizationRequiredAttribute : System.Attribute
  {
    /// <summary>
    /// Chains to the bool constructor with true, so writing the attribute without an argument gives
    /// Required = true.
    /// </summary>
    public LocalizationRequiredAttribute()
      : this(true)
    {
    }

    public LocalizationRequiredAttribute(bool required)
    {
      Required = required;
    }

    public bool Required
    {
      get;
      private set;
    }
  }

  /// <summary>
  /// AllowMultiple is true here, unlike the other attributes in this file. The class also applies
  /// BaseTypeRequired to itself with System.Attribute as the base type.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
  [BaseTypeRequired(typeof(System.Attribute))]
  public sealed class BaseTypeRequiredAttribute : System.Attribute
  {
    public BaseTypeRequiredAttribute([NotNull] System.Type baseType)
    {
      BaseType = baseType;
    }

    [NotNull]
    public System.Type BaseType
    {
      get;
      private set;
    }
  }
  
  /// <summary>
  /// AllowMultiple is left at its default of false.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Parameter, Inherited = true)]
  public sealed class InstantHandleAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Method, Inherited = true)]
  public sealed class PureAttribute : System.Attribute
  {
  }

  /// <summary>
  /// With only the target given, AttributeUsage defaults to Inherited = true and AllowMultiple =
  /// false.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : System.Attribute
  {
  }

  /// <summary>
  /// Derives from PathReferenceAttribute rather than directly from System.Attribute, as
  /// AspMvcViewAttribute does too.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Method|System.AttributeTargets.Parameter)]
  public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Class | System.AttributeTargets.Method)]
  public sealed class AspMvcSupressViewErrorAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Method| System.AttributeTargets.Parameter)]
  public sealed class AspMvcViewAttribute : PathReferenceAttribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Property | System.AttributeTargets.Parameter)]
  public sealed class AspMvcActionSelectorAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Parameter, Inherited = true)]
  public sealed class RazorSectionAttribute : System.Attribute
  {
  }
}
#pragma warning restore 1591
