using System;
using AutoMapper;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Configuration;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.BusinessOrchestrator.Services;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;

namespace SeldeVan.TechTool.BusinessOrchestrator.Gateways
{
    /// <summary>
    /// Base class for exposing BO's services to WAF.
    /// </summary>
    public abstract class Gateway
    {
        /// <summary>
        /// Automapper
        /// </summary> 
        protected IMapper Mapper;

        /// <summary>
        /// Creates a new instance of <see cref="Gateway"/>
        /// </summary>
        /// <param name="mapper">Automapper</param>
        protected Gateway(IMapper mapper)
        {
            Mapper = mapper;
        }

        /// <summary>
        /// Calls proscribed function and catch exceptions. All exceptions are wrapped up by response data object.
        /// </summary>
        /// <typeparam name="TResult">Response data object</typeparam>
        /// <param name="function">Function to call</param>
        /// <returns>Response data object</returns>
        protected TResult DontThrowExceptionFunctionExecution<TResult>(Func<TResult> function) 
            where TResult : Response, new()
        {
            TechToolException exceptionToBeMapped;
            try
            {
                return function();
            }
            catch (ProxyResponseWithErrorException e)
            {
                exceptionToBeMapped = e.ProxyException;
            }
            catch (TechToolException e)
            {
                exceptionToBeMapped = e;
            }
            catch (Exception e)
            {
                exceptionToBeMapped = new BusinessOrchestratorException("Internal Business Orchestrator error.", e);
                
            }

            Tracer.TraceExceptionTM("Gateway", "DontThrowExceptionFunctionExecution", exceptionToBeMapped);

            TResult result = new TResult();
            try
            {
                result.Error = Mapper.Map<TechToolException, Error>(exceptionToBeMapped);
                
            }
            catch (Exception autoMapperException)
            {
                Tracer.TraceExceptionTM("Gateway", "DontThrowExceptionFunctionExecution", autoMapperException);
                result.Error = new Error(BusinessOrchestratorException.BusinessOrchestratorGenericErrorCode, autoMapperException.Message, "AutoMapper", null);
            }

            return result;
        }
    }
}
