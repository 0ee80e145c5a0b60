/*
 * An ordered collection of filters with a forward-only cursor. FilterManager fills it through
 * AddLast in run order. Callers then ask whether a kind exists, fetch by index or by type, or step
 * through it with CurrentFilter and NextFilter. The cursor starts at 0 and only moves forward, so
 * a list is walked once.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    using System.Collections.Generic;
    using SeldeVan.Waf.LoggedProductData.Common;

    public class FilterList
    {
        public FilterList()
        {
        }

        public bool HiPrioExists
        {
            get
            {
                if (this.filterList.Count > 0)
                {
                    // Find returns null when no filter has the type, so this answers true as soon
                    // as one high-priority filter is present.
                    if (this.filterList.Find(p => p.FilterType == FilterType.HiPrioritized) != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public bool MandatoryExists
        {
            get
            {
                if (this.filterList.Count > 0)
                {
                    if (this.filterList.Find(p => p.FilterType == FilterType.Mandatory) != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Retrieve all mandatory filters in the list
        /// </summary>
        /// <returns>All mandatory filters</returns>
        public List<IFilter> GetMandatoryFilters()
        {
            // FindAll returns a new list in list order, which is empty when there are no mandatory
            // filters.
            return this.filterList.FindAll(f => f.FilterType == FilterType.Mandatory);
        }

        /// <summary>
        /// Retrieve the filter by its index number
        /// </summary>
        /// <param name="index">The index number to look for</param>
        /// <returns>The found filter or null</returns>
        public IFilter ByIndex(int index)
        {
            if (index < 0)
            {
                return null;
            }

            // Rejects an index equal to or beyond Count. For example, with 3 filters, indexes 0 to
            // 2 return a filter and 3 returns null.
            if (index + 1 > this.filterList.Count)
            {
                return null;
            }

            return this.filterList[index];
        }

        public IFilter CurrentFilter
        {
            get
            {
                if (this.filterList.Count > 0)
                {
                    // Before any NextFilter call the cursor is 0, so this returns the first
                    // filter.
                    return this.filterList[this.currentIndex];
                }

                return null;
            }
        }

        public IFilter NextFilter
        {
            get
            {
                // Advances only when another filter follows. At the last filter it returns null
                // and leaves the cursor there, so CurrentFilter keeps returning that last filter.
                if (this.currentIndex + 1 < this.FilterCount)
                {
                    return this.filterList[++this.currentIndex];
                }

                return null;
            }
        }

        public int FilterCount
        {
            get 
            { 
                return this.filterList.Count; 
            }
        }

        internal void AddLast(Filter filter)
        {
            this.filterList.Add(filter);
        }

        internal void RemoveMandatoryFilters()
        {
            // Matches by runtime class, not by FilterType, so every MandatoryFilter goes whatever
            // type it was built with.
            this.filterList.RemoveAll(f => f is MandatoryFilter);
        }

        private int currentIndex = 0;

        private List<IFilter> filterList = new List<IFilter>();
    }
}
