/*
 * Serializable holder for one timestamp, with a parameterless constructor that serializers can
 * use.
 */
using SybeNia.Common.Entities;
using System;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    [Serializable]
    public class CurrentConfiguration
    {
        public DateTime LastCheck { get; set; }

        public CurrentConfiguration()
        {
        }
    }
}
