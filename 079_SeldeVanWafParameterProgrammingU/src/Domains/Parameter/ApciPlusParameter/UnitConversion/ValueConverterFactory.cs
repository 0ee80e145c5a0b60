/*
 * Hands out ValueConverter instances and reuses an existing one whenever a request matches an
 * earlier one, so each converter's conversion cache keeps serving later callers. Created
 * converters stay in a list for the factory's lifetime and are searched in order. Units are
 * compared by caption, and the other settings are compared directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    #region

    using ParameterData =
        Torronix.ApciPlus.Utility.ParameterData<
            Torronix.ApciPlus.Utility.BusinessServices.IMessageBroadcaster, int>;

    #endregion

    internal class ValueConverterFactory : IValueConverterFactory
    {
        #region Constructors and Destructors

        private readonly List<IValueConverter> valueConverterCache;
        private readonly IProductServiceProxyFactory productServiceProxyFactory;

        public ValueConverterFactory(IProductServiceProxyFactory productServiceProxyFactory)
        {
            if (productServiceProxyFactory == null)
            {
                throw new ArgumentNullException("productServiceProxyFactory");
            }

            this.productServiceProxyFactory = productServiceProxyFactory;
            this.valueConverterCache = new List<IValueConverter>();
        }

        #endregion

        #region Public Methods and Operators

        public IValueConverter Create(MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, int numberOfDecimals, NodeElectricalArchitecture architecture)
        {
            // Only converters without a target unit match here, so system converters and
            // unit-to-unit converters are never mixed. NumberOfDecimals is compared as it is now,
            // which ToTargetSystem may have changed since creation.
            var cachedConverter = valueConverterCache.FirstOrDefault(v => (v.SourceSystem == sourceSystem
                                                            && v.SourceUnit.Caption == sourceUnit.Caption
                                                            && v.TargetSystem == targetSystem
                                                            && v.NumberOfDecimals == numberOfDecimals
                                                            && v.Architecture == architecture
                                                            && v.TargetUnit == null));
            // On a miss, the new converter is added to the list so the same request reuses it
            // later.
            if (cachedConverter == null)
            {
                cachedConverter = new ValueConverter(
                    productServiceProxyFactory, sourceSystem, sourceUnit, targetSystem, numberOfDecimals, architecture);
                valueConverterCache.Add(cachedConverter);
            }

            return cachedConverter;
        }

        public IValueConverter Create(MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, IMeasurementUnit targetUnit,
            int numberOfDecimals, NodeElectricalArchitecture architecture)
        {
            // Matching requires both target units to be non-null with equal captions, plus the
            // same source, system, decimal count and architecture.
            var cachedConverter = valueConverterCache.FirstOrDefault(v => v.SourceSystem == sourceSystem
                                                            && v.SourceUnit.Caption == sourceUnit.Caption
                                                            && v.TargetUnit != null
                                                            && targetUnit != null
                                                            && v.TargetUnit.Caption == targetUnit.Caption
                                                            && v.TargetSystem == targetSystem
                                                            && v.NumberOfDecimals == numberOfDecimals
                                                            && v.Architecture == architecture);
            if (cachedConverter == null)
            {
                cachedConverter = new ValueConverter(productServiceProxyFactory, sourceSystem, sourceUnit, targetSystem, targetUnit,
                    numberOfDecimals, architecture);
                valueConverterCache.Add(cachedConverter);
            }
            return cachedConverter;
        }

        #endregion
    }
}
