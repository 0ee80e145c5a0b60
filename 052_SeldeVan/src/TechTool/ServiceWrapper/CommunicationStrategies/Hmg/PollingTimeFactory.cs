using System;
using System.Linq;
using System.Collections.Generic;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Hmg
{
    /// <summary>
    /// Defines Polling Time Factory factory
    /// </summary>
    public class PollingTimeFactory : FactoryBase<string>, IPollingTimeFactory
    {
        /// <summary>
        /// Initializes the item created by this factory.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public IList<TimeSpan> Create(object key)
        {
            return base.Create(key)
                .Split(',')
                .Select(s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture))
                .Select(TimeSpan.FromSeconds)
                .ToList();
        }
    }
}
