// Stand-in for the outside assembly SeldeVan.Waf.AntivirusCheck: checks that an anti-virus product is
// installed and that its signatures are up to date, as the login (078) requires when the partner setting
// asks for it. It asks the Windows Security Center (WMI root\SecurityCenter2, AntiVirusProduct); where
// WMI is absent (Mono) the query throws and the caller's own catch handles it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace SeldeVan.Waf.AntivirusCheck
{
    public interface IAntiVirusCheck
    {
        bool CheckAntivirusInstalled();

        bool CheckAntivirusUpdated();
    }

    public static class AntiVirusCheckFactory
    {
        public static IAntiVirusCheck Make()
        {
            return new SecurityCenterAntiVirusCheck();
        }
    }

    /// <summary>Reads the anti-virus products the Windows Security Center knows.</summary>
    internal sealed class SecurityCenterAntiVirusCheck : IAntiVirusCheck
    {
        private const string Scope = @"root\SecurityCenter2";
        private const string Query = "SELECT displayName, productState FROM AntiVirusProduct";

        public bool CheckAntivirusInstalled()
        {
            return ReadProductStates().Any();
        }

        /// <summary>True when an enabled product reports up-to-date signatures. In productState the second
        /// byte tells whether the product is enabled (0x10) and the lowest byte whether its signatures are
        /// up to date (0x00) or out of date (0x10).</summary>
        public bool CheckAntivirusUpdated()
        {
            return ReadProductStates().Any(state => ((state >> 8) & 0xFF) == 0x10 && (state & 0xFF) == 0x00);
        }

        private static IList<uint> ReadProductStates()
        {
            var states = new List<uint>();
            using (var searcher = new ManagementObjectSearcher(Scope, Query))
            using (ManagementObjectCollection products = searcher.Get())
            {
                foreach (ManagementBaseObject product in products)
                {
                    states.Add(Convert.ToUInt32(product["productState"]));
                }
            }
            return states;
        }
    }
}
