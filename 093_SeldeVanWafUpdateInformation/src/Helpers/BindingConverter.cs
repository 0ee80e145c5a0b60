using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.ComponentModel;
using System.Globalization;

namespace SeldeVan.Waf.UpdateInformation.Helpers
{
  /// <summary>
  /// Convert binding
  /// </summary>
  public class BindingConverter : ExpressionConverter
  {
    /// <summary>
    /// Returns true if this converter can convert an object
    /// to the given destination type.
    /// </summary>
    /// <param name="context">ITypeDescriptorContext</param>
    /// <param name="destinationType">destinationType</param>
    /// <returns>bool</returns>
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      if (destinationType == typeof(MarkupExtension))
        return true;
      return false;
    }

    /// <summary>
    /// Converts the given binding expression to the destination type.
    /// </summary>
    /// <param name="context">ITypeDescriptorContext</param>
    /// <param name="culture">culture</param>
    /// <param name="value">value</param>
    /// <param name="destinationType">destinationType</param>
    /// <returns>object</returns>
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(MarkupExtension))
      {
        var expression = value as BindingExpression;
        
        if (expression == null)
          throw new Exception();

        return expression.ParentBinding;
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
