/*
 * Label contracts used by the print list. Each label has a chassis id, a creation date, a
 * selection flag and a print dialog, and prints itself; ITea2Label also carries an IVcadsAdapter.
 */
using System;
using System.Windows.Controls;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Vcads;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Entities.Labels
{
    public interface ILabel
    {
        String ChassisId { get; }
        DateTime CreateDate { get; }

        bool IsSelected { get; set; }

        PrintDialog PrintDialog { get; set; }

        void Print();
    }

    public interface ITea2Label : ILabel
    {
        IVcadsAdapter VcadsAdapter { get; set; }
    }
}
