/*
 * Converts service requests into queue request messages and queue replies back into service
 * responses, using reflection because neither shape is known at compile time. SealRequest reads
 * the request's Header and Body, maps the header through the shared AutoMapper setup, and wraps
 * the body unchanged as the Item of a new RequestMessageBody. UnsealResponse reverses this: it
 * accepts only a reply of exactly TMQResponse and pulls Item from ResponseMessageBody. It returns
 * a FaultException for fault or string payloads, and otherwise a new responseType instance. Both
 * methods configure the mapper lazily and throw ObjectDisposedException after disposal.
 */
using System;
using System.ServiceModel;

using Torronix.NAMS.MessageObjects.ExternalSC;
using Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts;

using SeldeVan.TechTool.ServiceWrapper.Configuration;
using SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.TransformationStrategies.Hmg.Nams
{
    /// <summary>
    /// TMQRequest needs a parameterless constructor because SealRequest creates it. TMQResponse is
    /// only compared by exact runtime type, so a subclass of it is rejected.
    /// </summary>
    public abstract class NamsTransformationStrategyBase<TMQRequest, TMQResponse> : ITransformationStrategy, IDisposable
        where TMQRequest : class, new()
    {
        /// <summary>
        /// Set only by Dispose(bool) and never reset, so disposal cannot be undone.
        /// </summary>
        private bool isDisposed;

        public virtual object SealRequest(object request)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // The request must expose public Header and Body properties; if either is missing,
            // GetProperty returns null and the call throws NullReferenceException.
            object requestHeader = request
                .GetType()
                .GetProperty("Header")
                .GetValue(request, null);

            object requestBody = request
                .GetType()
                .GetProperty("Body")
                .GetValue(request, null);

            // Configures the shared mapper on first use; each mapping step repeats this check so
            // either method can be called first.
            if (AutoMapperConfiguration.Mapper == null)
            {
                AutoMapperConfiguration.Configure();
            }

            Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageHeaderType mqRequestHeader =
                AutoMapperConfiguration.DynamicMapper.Map<Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageHeaderType>(
                    requestHeader);

            TMQRequest mqRequest = new TMQRequest();
            // The queue request must have writable MessageHeader and RequestMessageBody
            // properties. The body is created from the property's declared type, which therefore
            // needs a public parameterless constructor.
            mqRequest.GetType().GetProperty("MessageHeader").SetValue(mqRequest, mqRequestHeader, null);

            var mqRequestBodyProperty = mqRequest.GetType().GetProperty("RequestMessageBody");
            var mqRequestBodyValue = Activator.CreateInstance(mqRequestBodyProperty.PropertyType);
            mqRequestBodyProperty.SetValue(mqRequest, mqRequestBodyValue);

            object mqRequestBody = mqRequestBodyProperty.GetValue(mqRequest, null);
            // The service body goes into Item without mapping, so its type must be one Item
            // accepts.
            mqRequestBody.GetType().GetProperty("Item").SetValue(mqRequestBody, requestBody, null);

            return mqRequest;
        }

        public virtual object UnsealResponse(Type responseType, object response)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            if (response.GetType() != typeof(TMQResponse))
            {
                throw new NamsTransformationStrategyException(
                    $"Variable 'response' was NOT in the expected type. Actual Type: '{response.GetType().FullName}'. Expected Type: '{typeof(TMQResponse).FullName}'.");
            }

            object responseHeader = response
                .GetType()
                .GetProperty("MessageHeader")
                .GetValue(response, null);

            object responseBody = response
                .GetType()
                .GetProperty("ResponseMessageBody")
                .GetValue(response, null);

            // Item carries either a fault contract, a plain error string, or the real response
            // body, checked in that order.
            var payload = responseBody.GetType().GetProperty("Item").GetValue(responseBody, null);

            if (payload is DefaultFaultContractType)
            {
                var payloadType = payload.GetType();
                // Removes every "Type" in the full name, namespace included, and looks in the
                // payload's own assembly. For example, FaultContracts.DefaultFaultContractType
                // resolves to FaultContracts.DefaultFaultContract.
                var mappedFaultContractType = Type.GetType($"{payloadType.FullName.Replace("Type", string.Empty)}, {payloadType.Assembly.GetName().FullName}");

                if (AutoMapperConfiguration.Mapper == null)
                {
                    AutoMapperConfiguration.Configure();
                }

                // The mapped object must itself be a DefaultFaultContractType, or the cast throws.
                var mappedFaultContract = (DefaultFaultContractType)AutoMapperConfiguration.DynamicMapper.Map(payload, payload.GetType(), mappedFaultContractType);
                // The fault is returned, not thrown. Its generic argument is the mapped contract's
                // runtime type, and its reason joins the four fault fields.
                return Activator.CreateInstance(
                    typeof(FaultException<>).MakeGenericType(mappedFaultContract.GetType()),
                    mappedFaultContract,                    
                    $"Description: '{mappedFaultContract.Description}'. Category: '{mappedFaultContract.Category}'. Error Number: '{mappedFaultContract.ErrorNumber}'. Error Msg: '{mappedFaultContract.ErrorMsg}'.");
            }

            // A bare string reply becomes a generic ProgramError fault numbered 999, with the
            // string used as both ErrorMsg and reason.
            if (payload is string)
            {
                string errorMsg = payload as string;
                DefaultFaultContract mqFaultContractType = new DefaultFaultContract();
                mqFaultContractType.Description = "Unknown error in NAMS.";
                mqFaultContractType.Category = Torronix.NAMS.MessageObjects.ExternalSC.FaultContracts.CategoryType.ProgramError;
                mqFaultContractType.ErrorNumber = 999;
                mqFaultContractType.ErrorMsg = errorMsg;

                var faultReason = new FaultReason(errorMsg);

                return new FaultException<DefaultFaultContract>(mqFaultContractType, faultReason);
            }

            if (AutoMapperConfiguration.Mapper == null)
            {
                AutoMapperConfiguration.Configure();
            }

            Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.HeaderType resultHeader =
                AutoMapperConfiguration.DynamicMapper
                    .Map<Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.HeaderType>(responseHeader);

            // responseType needs a parameterless constructor and writable Header and Body
            // properties; the payload is assigned unmapped.
            object result = Activator.CreateInstance(responseType);
            
            result.GetType().GetProperty("Header").SetValue(result, resultHeader, null);
            result.GetType().GetProperty("Body").SetValue(result, payload, null);
                        
            return result;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NamsTransformationStrategyBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only sets the flag, so the finalizer path and the explicit Dispose path have the same
        /// effect.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            isDisposed = true;
        }
    }
}
