/*
 * One member of a struct value, with its caption, identifier and value.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IStructMember
    {
        string Caption { get; }
        string Identifier { get; }
        IValue Value { get; }
    }
}
