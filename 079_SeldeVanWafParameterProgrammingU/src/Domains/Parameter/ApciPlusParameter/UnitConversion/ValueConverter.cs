/*
 * Converts numbers between a source unit and a target measurement system or unit by sending
 * ConvertUnitTask requests through a product service proxy. Results are kept in one dictionary
 * keyed by the source-unit value, holding the target-unit value. All three conversion methods
 * share it, so repeated conversions skip the service. ToTargetSystem lets the service pick the
 * unit and adopts the decimal count it returns. ToTargetUnit and ToSourceUnit convert single
 * values between the two fixed units. Every request opens and closes its own proxy, and proxy
 * failures surface as ParameterException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion
{
    #region

    using ParameterException = SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions.ParameterException;
    using ParameterData =
        Torronix.ApciPlus.Utility.ParameterData<
            Torronix.ApciPlus.Utility.BusinessServices.IMessageBroadcaster, int>;

    #endregion

    internal class ValueConverter: IValueConverter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Maps source-unit value to target-unit value; entries are added but never removed.
        /// </summary>
        private readonly Dictionary<double, double> cachedValues;

        private readonly IProductServiceProxyFactory productServiceProxyFactory;

        /// <summary>
        /// Stays null until the first ToTargetSystem call succeeds, so until then ToTargetSystem
        /// always asks the service.
        /// </summary>
        private IMeasurementUnit cachedNewUnit;

        public ValueConverter(IProductServiceProxyFactory productServiceProxyFactory, MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, int numberOfDecimals, NodeElectricalArchitecture architecture)
        {
            if (productServiceProxyFactory == null)
            {
                throw new ArgumentNullException("productServiceProxyFactory");
            }

            this.productServiceProxyFactory = productServiceProxyFactory;

            this.SourceUnit = sourceUnit;
            this.TargetSystem = targetSystem;
            this.NumberOfDecimals = numberOfDecimals;
            this.Architecture = architecture;
            this.SourceSystem = sourceSystem;
            this.cachedValues = new Dictionary<double, double>();
        }

        /// <summary>
        /// Only this constructor sets TargetUnit. ToTargetUnit and ToSourceUnit build their tasks
        /// from TargetUnit.Caption, so they depend on it.
        /// </summary>
        public ValueConverter(IProductServiceProxyFactory productServiceProxyFactory, MeasurementSystem sourceSystem, IMeasurementUnit sourceUnit, MeasurementSystem targetSystem, IMeasurementUnit targetUnit, int numberOfDecimals, NodeElectricalArchitecture architecture) : this(productServiceProxyFactory, sourceSystem, sourceUnit, targetSystem, numberOfDecimals, architecture)
        {
            this.TargetUnit = targetUnit;
        }

        #endregion

        #region Public Properties

        public MeasurementSystem SourceSystem { get; private set; }

        public MeasurementSystem TargetSystem { get; private set; }

        public IMeasurementUnit SourceUnit { get; private set; }

        public IMeasurementUnit TargetUnit { get; private set; }

        public NodeElectricalArchitecture Architecture { get; private set; }

        public int NumberOfDecimals { get; private set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Converts to target system.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <returns>
        /// The <see cref="ConversionResult"/>.
        /// </returns>
        /// <exception cref="NullReferenceException">
        /// Null pointer exception.
        /// </exception>
        /// <exception cref="ParameterException"></exception>
        public ConversionResult ToTargetSystem(double[] values)
        {
            var conversionResult = new ConversionResult();
            // The cache is used only when every value is cached and a unit is known. Example:
            // after converting [1, 2], a call with [2, 1] is answered from the cache in the
            // requested order.
            if (values.All(v => this.cachedValues.ContainsKey(v)) && this.cachedNewUnit != null)
            {
                conversionResult.NewUnit = this.cachedNewUnit;
                conversionResult.NewNumberOfDecimals = this.NumberOfDecimals;
                conversionResult.Values = values.Select(v => this.cachedValues[v]).ToArray();

                return conversionResult;
            }
            var task = this.GetConvertToTargetSystemTask(values);
            ConvertUnitResponse response = this.GetResponse(task);

            // A response without values is rejected with ParameterException.
            if (response.Values.Length == 0)
            {
                throw new ParameterException("Unit conversion response contains no values");
            }

            // Each input is paired with the response value at the same index. Inputs already
            // cached keep their existing entry.
            for (int i = 0; i < values.Length; i++)
            {
                if (!this.cachedValues.ContainsKey(values[i]))
                {
                    this.cachedValues.Add(values[i], response.Values[i]);
                }
            }
            // The unit is resolved from the returned caption and remembered for later cache hits.
            conversionResult.NewUnit = MeasurementUnit.ByCaption(response.NewUnit);
            this.cachedNewUnit = conversionResult.NewUnit;
            conversionResult.Values = response.Values;
            conversionResult.NewNumberOfDecimals = response.NewNumberOfDecimals;
            // The decimal count returned by the service replaces the converter's own, affecting
            // later requests and the factory's matching.
            this.NumberOfDecimals = conversionResult.NewNumberOfDecimals;
            return conversionResult;
        }

        public double ToTargetUnit(double value)
        {
            // A cached source value is answered without a service request.
            if (this.cachedValues.ContainsKey(value))
            {
                return this.cachedValues[value];
            }

            var task = this.GetConvertToTargetUnitTask(new[] { value });
            ConvertUnitResponse response = this.GetResponse(task);

            if (response.Values.Length == 0)
            {
                throw new ParameterException("Unit conversion response contains no values");
            }

            // The key was absent at the check above, so Add cannot meet a duplicate here.
            this.cachedValues.Add(value, response.Values[0]);
            return response.Values[0];
        }

        public double ToSourceUnit(double value)
        {
            // Reverse lookup over the cached entries returns the first key whose entry equals the
            // value. Example: after 5 is converted to 8.05, ToSourceUnit(8.05) returns 5 without a
            // request.
            if (this.cachedValues.ContainsValue(value))
            {
                return
                    this.cachedValues.First(v => v.Value == value).Key;
            }

            var task = this.GetConvertToSourceUnitTask(new[] { value });
            ConvertUnitResponse response = this.GetResponse(task);

            if (response.Values.Length == 0)
            {
                throw new ParameterException("Unit conversion response contains no values");
            }

            // The pair is stored with the converted result as the key, so a later ToTargetUnit on
            // that source value is a cache hit. An existing key is left untouched.
            if (!this.cachedValues.ContainsKey(response.Values[0]))
            {
                this.cachedValues.Add(response.Values[0], value);
            }
            return response.Values[0];
        }

        #endregion

        #region Methods

        private ConvertUnitResponse GetResponse(ConvertUnitTask task)
        {
            // One proxy per request, closed in finally whether the call succeeds or fails.
            var proxy = this.productServiceProxyFactory.Create();
            try
            {
                ConvertUnitResponse response = proxy.ConvertUnit(task);
                return response;
            }
            catch (ProductServiceProxyException error)
            {
                // The wrapped error keeps the proxy exception as its inner exception and names the
                // unit being converted from.
                throw new ParameterException(
                    string.Format("Proxy error during unit conversion from {0}", task.CurrentUnit), error);
            }
            finally
            {
                proxy.Close();
            }
        }

        private ConvertUnitTask GetConvertToTargetSystemTask(double[] values)
        {
            // Null and empty arrays both throw ArgumentNullException.
            if (values == null || values.Length == 0)
            {
                throw new ArgumentNullException("values");
            }

            // No TargetUnit is set, so the service chooses the unit within the target system.
            var convertUnitTask = new ConvertUnitTask
                                      {
                                          Id = Guid.NewGuid().ToString(),
                                          CurrentUnit = this.SourceUnit.Caption,
                                          TargetMeasurementSystem = this.GetMeasurementSystem(this.TargetSystem),
                                          NumberOfDecimals = this.NumberOfDecimals,
                                          Values = values
                                      };
            return convertUnitTask;
        }

        private ConvertUnitTask GetConvertToTargetUnitTask(double[] values)
        {
            if (values == null || values.Length == 0)
            {
                throw new ArgumentNullException("values");
            }

            var convertUnitTask = new ConvertUnitTask
            {
                Id = Guid.NewGuid().ToString(),
                CurrentUnit = this.SourceUnit.Caption,
                TargetMeasurementSystem = this.GetMeasurementSystem(this.TargetSystem),
                TargetUnit = this.TargetUnit.Caption,
                NumberOfDecimals = this.NumberOfDecimals,
                Values = values
            };

            return convertUnitTask;
        }

        private ConvertUnitTask GetConvertToSourceUnitTask(double[] values)
        {
            if (values == null || values.Length == 0)
            {
                throw new ArgumentNullException("values");
            }

            // The direction is reversed: the target unit is the current unit, and the source
            // system and unit are the target.
            var convertUnitTask = new ConvertUnitTask
            {
                Id = Guid.NewGuid().ToString(),
                CurrentUnit = this.TargetUnit.Caption,
                TargetMeasurementSystem = this.GetMeasurementSystem(this.SourceSystem),
                TargetUnit = this.SourceUnit.Caption,
                NumberOfDecimals = this.NumberOfDecimals,
                Values = values
            };

            return convertUnitTask;
        }

        private MeasurementSystemType GetMeasurementSystem(MeasurementSystem system)
        {
            // Example: Tea2 architecture with Metric gives Tea2Metric. Any other architecture with
            // a non-Metric system gives ApciPlusImperial.
            if (this.Architecture == NodeElectricalArchitecture.Tea2)
            {
                if (system != MeasurementSystem.Metric)
                {
                    return MeasurementSystemType.Tea2Imperial;
                }

                return MeasurementSystemType.Tea2Metric;
            }

            if (system != MeasurementSystem.Metric)
            {
                return MeasurementSystemType.ApciPlusImperial;
            }

            return MeasurementSystemType.ApciPlusMetric;
        }

        #endregion
    }
}
