/*
 * A chassis identifier, given as a complete string plus its series and number parts.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IChassisId
    {
        string CompleteChassisId { get; }
        string Series { get; }
        string Number { get; }
    }
}
