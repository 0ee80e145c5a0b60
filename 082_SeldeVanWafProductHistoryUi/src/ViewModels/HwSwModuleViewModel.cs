/*
 * Builds the list of hardware and software modules for one ECU, sorted into a fixed type order. It
 * can also append an extra "NTP" entry that carries the node template id. AsItemsSource wraps the
 * instance in a one-item list so it can be bound where a collection is expected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using Ui = SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductHistory.Ui.ViewModels {
    class HwSwModuleViewModel : LazyLoadingViewModel {
        internal HwSwModuleViewModel(string ecuName,string nodeTemplateId, IEnumerable<HwSwModule> modules) {
            EcuName = ecuName;
            // OrderBy is stable, so modules that share a rank keep their input order; an unknown
            // type ranks 8 and sorts last.
            Modules = modules.OrderBy(module => GetTypeRank(module.Type)).ToList();
            if (!string.IsNullOrEmpty(nodeTemplateId)) {
                // The node template entry is appended after sorting. It therefore sits at the end
                // even though "NTP" ranks 6.
                Modules.Add(new HwSwModule { Type = "NTP", Description = Common.Resources.UiTexts.strNodeTemplate, PartNumber = nodeTemplateId });
            }
        }

        public IList<HwSwModule> Modules { get; set; }
        public string EcuName { get; set; }

        private int GetTypeRank(string moduleType) {
            // The comparison ignores case, so "msw" and "MSW" both rank 3; a null type would throw
            // here.
            switch (moduleType.ToUpper()) {
                case "MAINHW": return 1;
                case "SUBHW": return 2;
                case "MSW": return 3;
                case "CSW": return 4;
                case "DATA": return 5;
                case "NTP": return 6;
                case "PBL": return 7;
                default: return 8;
            }
        }

        public IList<HwSwModuleViewModel> AsItemsSource {
            get {
                return new List<HwSwModuleViewModel> { this };
            }
        }
    }
}
