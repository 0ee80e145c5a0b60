/*
 * Links a parameter to a related one through a relation type such as greater-than or less-than.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameterRelation
    {
        IParameter RelatedParameter { get; }
        ParameterRelationType RelationType { get; }
    }
}
