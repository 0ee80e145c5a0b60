/*
 * The JetBrains.Annotations attributes that this copy of the namespace lacks and the code uses:
 * NotNull and CanBeNull (on parameters, members and return values) and PathReference (the base
 * of the ASP.NET MVC view attributes). They are markers read only by the code analysis tools.
 */
namespace JetBrains.Annotations
{
  [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Parameter | System.AttributeTargets.Property | System.AttributeTargets.Delegate | System.AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
  public sealed class NotNullAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Method | System.AttributeTargets.Parameter | System.AttributeTargets.Property | System.AttributeTargets.Delegate | System.AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
  public sealed class CanBeNullAttribute : System.Attribute
  {
  }

  [System.AttributeUsage(System.AttributeTargets.Parameter)]
  public class PathReferenceAttribute : System.Attribute
  {
  }
}
