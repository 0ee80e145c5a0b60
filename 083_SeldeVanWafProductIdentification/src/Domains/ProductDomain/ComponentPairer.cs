using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>
    /// Pairs hardware components from physical and central data.
    /// </summary>
    internal abstract class ComponentPairer<T> where T : class
    {
        /// <summary>
        /// Get component part number.
        /// </summary>
        protected abstract string PartNumber(T component);

        /// <summary>
        /// Get component module.
        /// </summary>
        protected abstract string Module(T component);

        /// <summary>
        /// Get component caption.
        /// </summary>
        protected abstract string Caption(T component);        

        public IList<LogicalPair<T>> ToPairedList(IEnumerable<T> physicalHardware, IEnumerable<T> centralHardware)
        {
            // Get list of all modules.
            IEnumerable<string> allModules = (from hw in physicalHardware.Union(centralHardware) select Module(hw)).Distinct();

            // Get dictionary of physical hardware, per module.
            Dictionary<string, List<T>> physicalModuleDictionary = physicalHardware.GroupBy(i => Module(i)).ToDictionary(i => i.Key, i => i.ToList());

            // Get dictionary of central hardware, per module.
            Dictionary<string, List<T>> centralModuleDictionary = centralHardware.GroupBy(i => Module(i)).ToDictionary(i => i.Key, i => i.ToList());

            // Pair hardware components.
            List<LogicalPair<T>> result = new List<LogicalPair<T>>();
            foreach (string module in allModules)
            {
                List<T> physicalModuleList;
                physicalModuleDictionary.TryGetValue(module, out physicalModuleList);
                List<T> centralModuleList;
                centralModuleDictionary.TryGetValue(module, out centralModuleList);
                result.AddRange(CreatePairs(physicalModuleList ?? new List<T>(), centralModuleList ?? new List<T>()));
            }
            return result.ToList();
        }

        /// <summary>
        /// Determine if part number represent an invalid part number.
        /// </summary>
        private bool IsInvalidPartNumber(string partNumber)
        {
            return string.IsNullOrEmpty(partNumber) || partNumber.All(c => c == '0');
        }

        /// <summary>
        /// The pairing algorithm should start at the top of the central and physical lists and move down the list comparing each row pair.
        /// 1: Match on module and exact part number.
        ///     - If match look for same caption and caption not empty.
        ///         - If matching caption found pair rows, else continue to 2.
        /// 2: Match on module and part number.
        ///     - If match pair rows, else continue to 3.
        /// 3: Match on module and exact caption.
        ///     - If match pair rows, else continue to 4.
        /// 4: Match on module and empty part number or '0000000000'.
        ///     - If match pair rows, else continue to 5.
        /// 5: Match on module and empty caption or generic caption 'Sub-hardware'.
        ///     - If match pair rows, else pair rows with null.
        /// </summary>
        private List<LogicalPair<T>> CreatePairs(IEnumerable<T> physicalHardware, IEnumerable<T> centralHardware)
        {                        
            Tracer.TraceVerboseEnteredTM("ComponentPairer", "CreatePairs");

            List<WithIdentity> physicalList = physicalHardware.Select(i => new WithIdentity { Id = System.Guid.NewGuid(), Component = i }).ToList();
            List<WithIdentity> centralList = centralHardware.Select(i => new WithIdentity { Id = System.Guid.NewGuid(), Component = i }).ToList();
            List<LogicalPair<WithIdentity>> result = new List<LogicalPair<WithIdentity>>();
                                    
            physicalList = physicalList.OrderBy(i => IsInvalidPartNumber(this.PartNumber(i.Component))).ToList();
            centralList = centralList.OrderBy(i => IsInvalidPartNumber(this.PartNumber(i.Component))).ToList();
            
            // Log current unpaired.
            Log(physicalList, centralList, "Rule 1: Exact match. Exclude all invalid PNs.");

            // Exact matches on valid part numbers.            
            foreach (WithIdentity phw in physicalList.Where(i => !IsInvalidPartNumber(this.PartNumber(i.Component))))
            {
                WithIdentity match = centralList.FirstOrDefault(hw => this.PartNumber(hw.Component) == this.PartNumber(phw.Component) && this.Caption(hw.Component) == this.Caption(phw.Component) && this.Caption(hw.Component) != null);
                if (match != null)
                {
                    Tracer.TraceVerboseTM("ComponentPairer", "CreatePairs", $"{this.Caption(phw.Component)} {this.PartNumber(phw.Component)} --> {this.Caption(match.Component)} {this.PartNumber(match.Component)}");
                    result.Add(new LogicalPair<WithIdentity>(match, phw));
                    centralList.Remove(match);
                }
            }

            // Remove all paired nodes from physical listing.
            physicalList = physicalList.Except(result.Select(i => i.Physical)).ToList();

            // Log current unpaired.
            Log(physicalList, centralList, "Rule 2: Match on part number. Exclude all invalid PNs.");

            // Match on part numbers, exclude invalid part numbers.                       
            foreach (WithIdentity phw in physicalList.Where(i => !IsInvalidPartNumber(this.PartNumber(i.Component))))
            {
                WithIdentity match = centralList.FirstOrDefault(hw => this.PartNumber(hw.Component) == this.PartNumber(phw.Component));
                if (match != null)
                {
                    Tracer.TraceVerboseTM("ComponentPairer", "CreatePairs", $"{this.Caption(phw.Component)} {this.PartNumber(phw.Component)} --> {this.Caption(match.Component)} {this.PartNumber(match.Component)}");
                    result.Add(new LogicalPair<WithIdentity>(match, phw));
                    centralList.Remove(match);
                }
            }

            // Remove all paired nodes from physical listing.
            physicalList = physicalList.Except(result.Select(i => i.Physical)).ToList();

            // Log current unpaired.
            Log(physicalList, centralList, "Rule 3: Match on caption. Exclude invalid PNs.");
            
            // Match on captions, exclude invalid part numbers.
            foreach (WithIdentity phw in physicalList.Where(i => !IsInvalidPartNumber(this.PartNumber(i.Component))))
            {
                WithIdentity match = centralList.FirstOrDefault(hw => this.Caption(hw.Component) == this.Caption(phw.Component));
                if (match != null)
                {
                    Tracer.TraceVerboseTM("ComponentPairer", "CreatePairs", $"{this.Caption(phw.Component)} {this.PartNumber(phw.Component)} --> {this.Caption(match.Component)} {this.PartNumber(match.Component)}");
                    result.Add(new LogicalPair<WithIdentity>(match, phw));
                    centralList.Remove(match);
                }
            }

            // Remove all paired nodes from physical listing.
            physicalList = physicalList.Except(result.Select(i => i.Physical)).ToList();

            // Log current unpaired.
            Log(physicalList, centralList, "Rule 4: Match on generic PN.");
            
            // Match on part numbers, include invalid part numbers.
            foreach (WithIdentity phw in physicalList)
            {
                WithIdentity match = centralList.FirstOrDefault(hw => IsInvalidPartNumber(this.PartNumber(phw.Component)) || IsInvalidPartNumber(this.PartNumber(hw.Component)));
                if (match != null)
                {
                    Tracer.TraceVerboseTM("ComponentPairer", "CreatePairs", $"{this.Caption(phw.Component)} {this.PartNumber(phw.Component)} --> {this.Caption(match.Component)} {this.PartNumber(match.Component)}");
                    result.Add(new LogicalPair<WithIdentity>(match, phw));
                    centralList.Remove(match);
                }
            }

            // Remove all paired nodes from physical listing.
            physicalList = physicalList.Except(result.Select(i => i.Physical)).ToList();

            // Log current unpaired.
            Log(physicalList, centralList, "Rule 5: Match on generic or empty caption.");

            // Match on captions, include invalid part numbers.            
            foreach (WithIdentity phw in physicalList)
            {
                WithIdentity match = centralList.FirstOrDefault(hw => string.IsNullOrEmpty(this.Caption(hw.Component)) || this.Caption(hw.Component) == UiTexts.hdrSubHardware || string.IsNullOrEmpty(this.Caption(phw.Component)) || this.Caption(phw.Component) == UiTexts.hdrSubHardware);
                if (match != null)
                {
                    Tracer.TraceVerboseTM("ComponentPairer", "CreatePairs", $"{this.Caption(phw.Component)} {this.PartNumber(phw.Component)} --> {this.Caption(match.Component)} {this.PartNumber(match.Component)}");
                    result.Add(new LogicalPair<WithIdentity>(match, phw));
                    centralList.Remove(match);
                }
            }
            
            // Remove all paired nodes from physical listing.
            physicalList = physicalList.Except(result.Select(i => i.Physical)).ToList();

            // Log result.
            Log(physicalList, centralList, "Remaining unpaired nodes.");            

            // Add result.
            result.AddRange(physicalList.Select(i => new LogicalPair<WithIdentity>(null, i)));
            result.AddRange(centralList.Select(i => new LogicalPair<WithIdentity>(i, null)));
            result.Reverse();

            Tracer.TraceVerboseLeavingTM("ComponentPairer", "CreatePairs");

            return result.Select(i => new LogicalPair<T>(i.Central == null ? null : i.Central.Component, i.Physical == null ? null : i.Physical.Component)).ToList();
        }

        private void Log(List<WithIdentity> physicalList, List<WithIdentity> centralList, string description)
        {
            Tracer.TraceVerboseTM("ComponentPairer", $"Physical unpaired ({description}): ", string.Join(", ", physicalList.Select(x => PartNumber(x.Component) + " " + Caption(x.Component))));
            Tracer.TraceVerboseTM("ComponentPairer", $"Central unpaired ({description}): ", string.Join(", ", centralList.Select(x => PartNumber(x.Component) + " " + Caption(x.Component))));
        }
        
        private class WithIdentity
        {
            public System.Guid Id { get; set; }

            public T Component { get; set; }

            public override bool Equals(object obj)
            {
                WithIdentity other = obj as WithIdentity;
                return this.Id.Equals(other.Id) && this.Component.Equals(other.Component);
            }
        }
    }
}
