/*
 * Pairs a node identifier with the APCI+ parameter parsed for that node.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
  public sealed class InconsistentNode
  {
    public SeldeVan.Waf.Services.Common.NodeId Node { get; set; }

    public Torronix.ApciPlus.Architecture.Entities.IParameter Parameter { get; set; }
  }
}
