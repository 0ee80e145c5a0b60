/*
 * Reads filter definitions from a version-specific filter XML file and answers questions about the
 * filters of one business area. Every public query rebuilds the path and reparses the file,
 * keeping only the filter sets whose businessAreaId matches. Most queries then use
 * GetAllFiltersInOrder, which flattens those sets into one FilterList ordered mandatory, high
 * priority, low priority, include, exclude. The two counting methods walk the parsed sets
 * directly, trace and swallow errors, and return the count reached so far. The list-based queries
 * let load errors propagate.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.LoggedProductData.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content;
    using SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Extensions;
    using SeldeVan.Waf.LoggedProductData.Properties;

    public class FilterManager : IFilterManager
    {
        // The path to the filter xml and map xml files
        private string path = string.Empty;

        /// <summary>
        /// Get filter defenition from the filter xml file based on index
        /// </summary>
        /// <param name="index">0 based index to acccess the right filter</param>
        /// <returns>An Ifilter object that contains all the needed properties</returns>
        public IFilter GetFilterByIndex(int index, string businessArea, string version)
        {            
            // The full list starts with the mandatory filters, which would shift every index
            // without the removal that follows.
            FilterList filterlist = this.GetAllFiltersInOrder(businessArea, version);
            
            // Remove the mandatory filters. They are run first.
            filterlist.RemoveMandatoryFilters();

            // After removal, index 0 is the first high-priority filter, or the first filter of a
            // later kind when there is none. For example, with 2 mandatory and 3 prioritized
            // filters, index 0 returns the filter whose Order is 3. Out-of-range indexes return
            // null.
            return filterlist.ByIndex(index);
        }

        /// <summary>
        /// Loops through the Hi-Prio filters in the content and determines whether Hi-Prio
        /// filters exists or not.
        /// </summary>
        /// <returns>Does or does not exist Hi-Prio filters</returns>
        public bool HiPrioFilterExists(string businessArea, string version)
        {
            // The file is loaded and parsed again on every call, and load or parse errors from
            // CreateFilterSets reach the caller.
            FilterList filterlist = this.GetAllFiltersInOrder(businessArea, version);
            
            return filterlist.HiPrioExists;
        }

        /// <summary>
        /// Calculate the number of hi- and lo-priorized filters for a businessarea and tea version of the filter xml file to run
        /// </summary>
        /// <returns>The number of defined hi- and lo-priorized filters in the filter xml file for a certain business area</returns>
        public int NumberOfPrioritizedFiltersByBusinessArea(string businessArea, string version)
        {
            Tracer.TraceVerboseEntered();
            string pathToFilterXml = this.GetFilterXmlPath(version);
            FilterList filterlist = new FilterList();
            int ret = 0;

            // Any error in loading or walking the sets is traced and swallowed. The result is then
            // whatever was counted before the failure, which is 0 when the file cannot be loaded.
            try
            {
                // Get all the filter sets in the XML ...
                FilterSets filterSets = this.CreateFilterSets(pathToFilterXml);

                // ... and then filter them according to the needed business area
                List<FilterSets.FilterSetLocalType> businessAreaFilterSets = filterSets.FilterSet.ToList<FilterSets.FilterSetLocalType>().FindAll(p => p.businessAreaId == businessArea).ToList<FilterSets.FilterSetLocalType>();
                foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
                {
                    // A set without a Prioritized element or priority entries adds nothing instead
                    // of throwing.
                    if (p.Prioritized != null && p.Prioritized.Priority != null)
                    {
                        foreach (FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType pri in p.Prioritized.Priority)
                        {
                            if (pri.Filter != null)
                            {
                                // Counts every priority level, high and low alike, across all
                                // matching sets. For example, two sets whose priorities hold 2 and
                                // 3 filters give 5.
                                ret = ret + pri.Filter.Count;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Calculate the number of all filters for a businessarea and filtersxml version
        /// </summary>
        /// <returns>The number of defined filters in the filter xml file for a certain business area</returns>
        public int NumberOfAllFiltersByBusinessArea(string businessArea, string version)
        {
            Tracer.TraceVerboseEntered();
            string pathToFilterXml = this.GetFilterXmlPath(version);
            FilterList filterlist = new FilterList();
            int ret = 0;

            try
            {
                // Get all the filter sets in the XML ...
                FilterSets filterSets = this.CreateFilterSets(pathToFilterXml);

                // ... and then filter them according to the needed business area
                List<FilterSets.FilterSetLocalType> businessAreaFilterSets = filterSets.FilterSet.ToList<FilterSets.FilterSetLocalType>().FindAll(p => p.businessAreaId == businessArea).ToList<FilterSets.FilterSetLocalType>();
                // Same walk as the prioritized count, with the exclude, include and mandatory
                // sections added in, so it covers every section GetAllFiltersInOrder reads.
                foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
                {
                    if (p.Prioritized != null && p.Prioritized.Priority != null)
                    {
                        foreach (FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType pri in p.Prioritized.Priority)
                        {
                            if (pri.Filter != null)
                            {
                                ret = ret + pri.Filter.Count;
                            }
                        }
                    }

                    // Each section is guarded for a missing element or filter collection, so an
                    // absent section counts as zero.
                    if (p.Exclude != null && p.Exclude.Filter != null)
                    {
                        ret = ret + p.Exclude.Filter.Count;
                    }

                    if (p.Include != null && p.Include.Filter != null)
                    {
                        ret = ret + p.Include.Filter.Count;
                    }

                    if (p.Mandatory != null && p.Mandatory.Filter != null)
                    {
                        ret = ret + p.Mandatory.Filter.Count;
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
            return ret;
        }

        /// <summary>
        /// Loops through the Mandatory filters in the content and determines whether mandatory
        /// filters exists or not.
        /// </summary>
        /// <returns>Does or does not exist Mandatory filters</returns>
        public bool MandatoryFilterExists(string businessArea, string version)
        {
            // True when at least one filter in the ordered list has FilterType.Mandatory. A
            // business area with no matching sets gives false.
            FilterList filterlist = this.GetAllFiltersInOrder(businessArea, version);

            return filterlist.MandatoryExists;
        }

        /// <summary>
        /// Get the list of all mandatory filters in the xml file.
        /// </summary>
        /// <returns><see cref="List"/> of <see cref="IFilter"/></returns>
        public IList<IFilter> GetMandatoryFilters(string businessArea, string version)
        {
            // Returns the mandatory filters in file order. Because they are built first, their
            // Order values run from 1 to the number of mandatory filters.
            return this.GetAllFiltersInOrder(businessArea, version).GetMandatoryFilters();
        }

        /// <summary>
        /// Goes through the filters in user defied order
        /// </summary>
        /// <returns>Filters in user defined order</returns>
        private FilterList GetAllFiltersInOrder(string businessArea, string version)
        {
            // The path depends only on version. The business area only selects sets inside the
            // file.
            string pathToFilterXml = this.GetFilterXmlPath(version);
            FilterList filterlist = new FilterList();
            // One running counter shared by all five passes and incremented before each filter.
            // Order therefore starts at 1 and keeps rising across kinds instead of restarting. For
            // example, 2 mandatory filters and 1 high-priority filter get Orders 1, 2 and 3.
            int index = 0;

            FilterSets filterSets = this.CreateFilterSets(pathToFilterXml);
            // Keeps each set whose businessAreaId equals the argument by case-sensitive ordinal
            // comparison, in file order. An unmatched area yields an empty FilterList.
            List<FilterSets.FilterSetLocalType> businessAreaFilterSets = filterSets.FilterSet.ToList<FilterSets.FilterSetLocalType>().FindAll(p => p.businessAreaId == businessArea).ToList<FilterSets.FilterSetLocalType>();

            //
            // Mandatory Filters
            //
            foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
            {
                // Each pass visits all matching sets, so filters of one kind from several sets are
                // grouped together ahead of the next kind rather than kept per set.
                if (p.Mandatory != null && p.Mandatory.Filter != null && p.Mandatory.Filter.Count > 0)
                {
                    List<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter> mandatoryFilters = p.Mandatory.Filter.ToList<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter>();
                    foreach (global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter f in mandatoryFilters)
                    {
                        ++index;
                        // Only mandatory filters receive rules, taken from ExtractFilterRule.
                        // MandatoryFilter.IsValidToRunOnProduct later matches those rules against
                        // a product.
                        MandatoryFilter oneFilter = new MandatoryFilter(
                                index, 
                                f.ExtractFilterRule(), 
                                FilterType.Mandatory, 
                                f.description, 
                                f.filterId, 
                                f.ExtractFilterNodeType());

                        filterlist.AddLast(oneFilter);
                    }
                }
            }

            //
            // HiPrio Filters
            //
            foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
            {
                if (p.Prioritized != null)
                {
                    // Priority ascending
                    var priorities = p.Prioritized.Priority.ToList<FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType>().OrderBy(p2 => p2.priority);
                    // OrderBy is stable, so entries with equal priority keep file order. This pass
                    // then takes only level 1.
                    foreach (FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType pri in priorities)
                    {
                        // Exactly 1 counts as high priority. Every other value, including 0 or
                        // negatives, is left to the low-priority pass below.
                        if (pri.priority == 1)
                        {
                            foreach (global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter f in pri.Filter)
                            {
                                ++index;
                                // Prioritized filters get no rules, and PrioritizedFilter does not
                                // override IsValidToRunOnProduct, so the base check lets every
                                // product through.
                                PrioritizedFilter oneFilter = new PrioritizedFilter(
                                        index, 
                                        pri.priority, 
                                        FilterType.HiPrioritized, 
                                        f.description, 
                                        f.filterId, 
                                        f.ExtractFilterNodeType());

                                filterlist.AddLast(oneFilter);
                            }
                        }
                    }
                }
            }

            // 
            // Low Prio Filters
            //
            foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
            {
                if (p.Prioritized != null)
                {
                    // Priority ascending
                    var priorities = p.Prioritized.Priority.ToList<FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType>().OrderBy(p2 => p2.priority);
                    foreach (FilterSets.FilterSetLocalType.PrioritizedLocalType.PriorityLocalType pri in priorities)
                    {
                        // Repeats the ascending sort and takes the remaining levels, so
                        // low-priority filters come out sorted within each set. For example,
                        // levels 3, 2 and 1 in the file give level 2 and then level 3 here.
                        if (pri.priority != 1)
                        {
                            foreach (global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter f in pri.Filter)
                            {
                                ++index;
                                // Keeps the actual priority value, so callers can tell low levels
                                // apart even though all share FilterType.LowPrioritized.
                                PrioritizedFilter oneFilter = new PrioritizedFilter(
                                        index, 
                                        pri.priority, 
                                        FilterType.LowPrioritized, 
                                        f.description, 
                                        f.filterId, 
                                        f.ExtractFilterNodeType());

                                filterlist.AddLast(oneFilter);
                            }
                        }
                    }
                }
            }

            //
            // Include Filters
            //
            foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
            {
                if (p.Include != null && p.Include.Filter != null && p.Include.Filter.Count > 0)
                {
                    List<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter> includeFilters = p.Include.Filter.ToList<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter>();
                    foreach (global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter f in includeFilters)
                    {
                        ++index;
                        // Include filters carry no rules, so they run on every product.
                        IncludeFilter oneFilter = new IncludeFilter(
                                index, 
                                FilterType.Include, 
                                f.description, 
                                f.filterId, 
                                f.ExtractFilterNodeType());

                        filterlist.AddLast(oneFilter);
                    }
                }
            }

            //
            // Exclude Filters
            //
            foreach (FilterSets.FilterSetLocalType p in businessAreaFilterSets)
            {
                if (p.Exclude != null && p.Exclude.Filter != null && p.Exclude.Filter.Count > 0)
                {
                    List<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter> excludeFilters = p.Exclude.Filter.ToList<global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter>();
                    foreach (global::SeldeVan.Waf.LoggedProductData.Domains.FilterDomain.Content.Filter f in excludeFilters)
                    {
                        ++index;
                        // Exclude filters are numbered last, after all include filters from every
                        // matching set.
                        ExcludeFilter oneFilter = new ExcludeFilter(
                                index, 
                                FilterType.Exclude, 
                                f.description, 
                                f.filterId, 
                                f.ExtractFilterNodeType());

                        filterlist.AddLast(oneFilter);
                    }
                }
            }

            // The returned list has its cursor at 0, ready for CurrentFilter and NextFilter.
            return filterlist;
        }

        // <summary>
        // Create the filtersets
        // </summary>
        // <param name="XML">The XML file holding the filters</param>
        // <returns>The extracted set of filters</returns>
        private FilterSets CreateFilterSets(string XML)
        {
            // A load failure is traced and then rethrown with its original stack, so callers see
            // the same exception.
            try
            {
                XRoot root = XRoot.Load(XML);
                return root.FilterSets;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                throw;
            }

            return null;
        }

        private string GetFilterXmlPath(string version)
        {
            try
            {
                string fileVersion = string.Empty;
                // Matching ignores case, so v2 and V2 pick the same file. A null version throws
                // here, and the catch only traces it.
                switch (version.ToUpper())
                {
                    case "V1":
                        fileVersion = "Tea2";
                        break;
                    case "V2":
                        fileVersion = "Tea2Plus";
                        break;
                    case "V3":
                        fileVersion = "Mixed";
                        break;
                    // Any other version leaves fileVersion empty, giving the plain FilterXML.xml
                    // file name.
                    default:
                        break;
                }

                // Joins the folder PathHelper returns for "$CommonApplicationData", the configured
                // relative content path and the file name. For example, V1 ends in
                // \FilterXMLTea2.xml.
                this.path = SeldeVan.Baf.Utility.Helpers.PathHelper.GetFolderFromEnumString("$" + Environment.SpecialFolder.CommonApplicationData)
                    + @"\"
                    + Settings.Default.RelativeContentPath
                    + @"\FilterXML" + fileVersion + ".xml";
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            // On failure this returns the previous call's path on this instance, or the empty
            // string on the first call.
            return this.path;
        }
    }
}
