/*
 * Attaches a TypeConverterAttribute naming TC to type T at runtime, so TypeDescriptor lookups for
 * T return TC's converter.
 */
using System.ComponentModel;

namespace SeldeVan.Waf.UpdateInformation.Helpers
{
  public static class EditorHelper
  {
    public static void Register<T, TC>()
    {
      var converter = new TypeConverterAttribute(typeof(TC));
      TypeDescriptor.AddAttributes(typeof(T), new System.Attribute[] { converter });
    }
  }
}
