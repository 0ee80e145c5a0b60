/*
 * Contract for listing labels that are not yet printed and for printing by chassis id, which
 * returns a string.
 */
using System.Collections.Generic;
using SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads
{
    public interface IVcadsAdapter
    {
        IList<ILabel> GetUnprintedLabels();

        string Print(string chassisId);
    }
}
