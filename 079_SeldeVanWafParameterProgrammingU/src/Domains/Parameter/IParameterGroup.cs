/*
 * A parameter group with an id and a description, which can be compared for equality and ordered.
 */
using System;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameterGroup : IEquatable<IParameterGroup>, IComparable<IParameterGroup>
    {
        string Id { get; }        
        string Description { get; }
    }
}
