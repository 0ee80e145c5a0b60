/*
 * The freeze frames dialog of one DTC: the DTC (registered in the container by the DTC read-out
 * row before resolving), its freeze frames by parameter and the snapshot columns.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels.Helpers;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels
{
    internal class FreezeFramesDialogViewViewModel
    {
        public FreezeFramesDialogViewViewModel(DtcInformation dtcInformation)
        {
            DtcInformation = dtcInformation;
        }

        public DtcInformation DtcInformation { get; private set; }

        public IList<FreezeFrame> FreezeFrames => DtcInformation.GetFreezeFrames();

        public IList<IDynamicColumn> FreezeFrameColumns => DtcInformation.GetFreezeFrameColumns();
    }
}
