/*
 * Sends parameter data to the product history service through a proxy from the injected factory.
 * StorableParameter and ParameterHistory are immutable carriers that feed the two operations.
 * WriteParametersChanges sends one request per changed parameter, with before and after values,
 * over a single proxy. StoreReadParameters batches all read parameters into one request. Both
 * operations replace password values with a masked XML value. Both wrap proxy failures in
 * CommunicationException and close the proxy whatever happens.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory.Exceptions;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory;
    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// Pairs a read parameter with a flag that marks its read value as inconsistent.
    /// StoreReadParameters stores that flag in place of the low-level data.
    /// </summary>
    internal class StorableParameter : IStorableParameter
    {
        private readonly IParameter parameter;

        public IParameter Parameter
        {
            get { return this.parameter; }
        }

        public bool IsInconsistent { get; private set; }

        public StorableParameter(IParameter parameter, bool isInconsistent)
        {
            this.parameter = parameter;
            this.IsInconsistent = isInconsistent;
        }
    }

    /// <summary>
    /// Describes one parameter write for history logging. It records the commercial part number,
    /// which is logged only when chargeable, along with whether the old value was inconsistent and
    /// whether the write succeeded.
    /// </summary>
    internal class ParameterHistory : IParameterHistory
    {
        public IParameter Parameter { get; private set; }
        public bool IsChargeable { get; private set; }
        public bool WasOriginallyInconsistent { get; private set; }
        public string CommercialPartNumber { get; private set; }
        public bool IsWritingSuccessful { get; private set; }

        public ParameterHistory(IParameter parameter, bool isChargeable, string commercialPartNumber, bool originallyInconsistent, bool isWritingSuccessful)
        {
            this.Parameter = parameter;
            this.IsChargeable = isChargeable;
            this.CommercialPartNumber = commercialPartNumber;
            this.WasOriginallyInconsistent = originallyInconsistent;
            this.IsWritingSuccessful = isWritingSuccessful;
        }
    }

    internal class ProductHistoryService : IProductHistoryService
    {
        /// <summary>
        /// A new proxy is created for each operation and closed in that operation's finally block.
        /// </summary>
        private readonly IProductHistoryProxyFactory productHistoryProxyFactory;
        
        /// <summary>
        /// An XML Value document whose String element holds the localized inconsistent text. It is
        /// logged in place of data that could not be read consistently.
        /// </summary>
        internal readonly string InconsistentValueXml = string.Format("<Value xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://esw.torronix.com/value/1_0\"><String>{0}</String></Value>", UiTexts.strInconsistent);
        /// <summary>
        /// An XML Value document holding a fixed mask. It is logged for every password value, so
        /// the password's low-level data is never sent.
        /// </summary>
        internal readonly string PasswordValueXml = string.Format("<Value xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://esw.torronix.com/value/1_0\"><String>●●●●●●●●</String></Value>");
        
        public ProductHistoryService(IProductHistoryProxyFactory factory)
        {
            this.productHistoryProxyFactory = factory;
        }
        
        /// <summary>
        /// operationId is parsed as a Guid for each request, so a malformed string throws a
        /// FormatException. That exception is not wrapped, but the proxy is still closed.
        /// </summary>
        public void WriteParametersChanges(IEnumerable<IParameterHistory> parameters, string operationId)
        {
            Tracer.TraceVerboseEntered();
            var proxy = this.productHistoryProxyFactory.Create();
            var serviceName = Assembly.GetExecutingAssembly().GetName().Name;

            try
            {
                foreach (var parameter in parameters)
                {
                    // ValueBefore is chosen in order: the mask for passwords, then the
                    // inconsistent marker if the value was originally inconsistent, otherwise the
                    // original low-level data. Each request gets its own fresh Id.
                    var request = new AddParameterProgrammingRequest
                    {
                        OperationId = new Guid(operationId),
                        CommercialPartNo = parameter.IsChargeable ? parameter.CommercialPartNumber : string.Empty,
                        ParameterName = parameter.Parameter.Code,
                        ValueAfter = parameter.Parameter.Value is IPasswordValue ? this.PasswordValueXml : parameter.Parameter.CurrentLowLevelData,
                        ValueBefore = parameter.Parameter.Value is IPasswordValue ? this.PasswordValueXml : parameter.WasOriginallyInconsistent ? this.InconsistentValueXml : parameter.Parameter.OriginalLowLevelData,
                        ServiceId = serviceName,
                        Id = Guid.NewGuid().ToString(),
                        IsWritingSuccessful = parameter.IsWritingSuccessful
                    };

                    proxy.WriteParameterChanges(request);
                }

            }
            catch (ProductHistoryProxyException proxyException)
            {
                throw new CommunicationException(@"A communication error occurred while attempting to reach the Product History service.", proxyException);
            }
            finally
            {
                // Runs on success and on every exception, so the proxy is released even when a
                // request fails part way through.
                proxy.Close();
            }

            Tracer.TraceVerboseLeaving();
        }
        
        /// <summary>
        /// An empty sequence returns before tracing or creating a proxy. The sequence is enumerated
        /// twice, once by Any and once by the loop.
        /// </summary>
        public void StoreReadParameters(IEnumerable<IStorableParameter> parameters)
        {
            if (!parameters.Any())
            {
                return;
            }

            Tracer.TraceVerboseEntered();
            var proxy = this.productHistoryProxyFactory.Create();
            
            try
            {
                var request = new AddStoredParameterRequest
                {
                    TimeStamp = DateTime.Now,
                    StoredParameterItems = new List<StoredParameterItem>()
                };
                
                foreach (var storableParameter in parameters)
                {
                    var parameter = storableParameter.Parameter;
                    var numericValue = parameter.Value as INumericValue;
                    
                    // For a converted numeric value, the unit comes from its native value rather
                    // than its displayed value.
                    if (numericValue is IConvertedNumericValue)
                    {
                        numericValue = ((IConvertedNumericValue)numericValue).NativeValue;
                    }

                    // Unit stays null for non-numeric values. Value uses the same masking order as
                    // ValueBefore in WriteParametersChanges, with the inconsistent flag taken from
                    // the storable wrapper.
                    var serviceParameter = new StoredParameterItem
                    {
                        DoId = parameter.Code,
                        Name = parameter.Caption,
                        Unit = numericValue != null ? numericValue.Unit.Caption : null,
                        Value = parameter.Value is IPasswordValue ? this.PasswordValueXml : storableParameter.IsInconsistent ? this.InconsistentValueXml : parameter.OriginalLowLevelData
                    };

                    request.StoredParameterItems.Add(serviceParameter);
                }

                request.ServiceId = Assembly.GetExecutingAssembly().GetName().Name;
                request.Id = Guid.NewGuid().ToString();

                // One call sends all items together under a single Id and a local timestamp.
                proxy.StoreReadParameters(request);

            }
            catch (ProductHistoryProxyException proxyException)
            {
                throw new CommunicationException(@"A communication error occurred while attempting to reach the Product History service.", proxyException);
            }
            finally
            {
                proxy.Close();
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
