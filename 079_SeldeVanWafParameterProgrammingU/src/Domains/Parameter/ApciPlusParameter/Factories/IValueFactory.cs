/*
 * Creates domain values from ApciPlus value records, given writability, visibility and password
 * flags, and returns a factory bound to another parameter context.
 */
using Torronix.ApciPlus.Architecture.Entities;
using Torronix.ApciPlus.Architecture.ValueRecord;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
    internal interface IValueFactory
    {
        IValue Create(IValueRecord value, bool isWritable, bool isVisible, bool isPassword = false);
        IValueFactory WithContext(ParameterContext newContext);
    }
}
