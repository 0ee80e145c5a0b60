/*
 * Extends the public parameter so that builders can set relations, writability, groups, type and
 * node values after creation. It also adds readability, visibility and the ApciPlus parameter that
 * this one is built around.
 */
using System.Collections.Generic;
using Torronix.ApciPlus.Architecture.Entities;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters
{
    internal interface IInternalParameter : IParameter
    {
        new IEnumerable<IParameterRelation> Relations { get; set; }
        new bool IsWritable { get; set; }
        bool IsReadable { get; set; }
        new IEnumerable<IParameterGroup> Groups { get; set; }
        new ParameterType Type { get; set; }
        new IEnumerable<INodeValue> NodeValues { get; set; }
        Torronix.ApciPlus.Architecture.Entities.IParameter ApciParameter { get; }
        bool IsVisible { get; }
    }
}
