/*
 * Serializable pair of a WCF log level and a checked flag; the empty constructor lets it be
 * created blank and filled through the setters.
 */
using System;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects
{
    [Serializable]
    public class WcfItemList
    {
        public WcfLogLevel Name { get; set; }

        public bool IsChecked { get; set; }

        public WcfItemList()
        {
        }

        public WcfItemList(WcfLogLevel name, bool isChecked)
        {
            Name = name;
            IsChecked = isChecked;
        }
    }
}
