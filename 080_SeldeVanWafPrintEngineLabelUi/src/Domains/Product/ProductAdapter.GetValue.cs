/*
 * The other part of ProductAdapter: reads one item of the engine label parameter's structure by its
 * identifier, as text (an enumeration item gives its caption).
 */
using System.Linq;
using Torronix.ApciPlus.Architecture.ValueRecord;
using Torronix.ApciPlus.Tea2Plus.Entities;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public partial class ProductAdapter
    {
        /// <summary>
        /// An item that the parameter does not hold, or that has no value, gives an empty text.
        /// </summary>
        private static string GetValue(Tea2PlusParameter parameter, string identifier)
        {
            var structure = parameter.Value as IStructRecord;
            if (structure == null)
            {
                return string.Empty;
            }

            var member = structure.FirstOrDefault(m => m.Identifier == identifier);
            var record = member != null ? member.ValueRecord as IPrimitiveRecord : null;
            if (record == null || !record.HasValue)
            {
                return string.Empty;
            }

            var enumRecord = record as IEnumRecord;
            return enumRecord != null ? enumRecord.Caption : record.Value.ToString();
        }
    }
}
