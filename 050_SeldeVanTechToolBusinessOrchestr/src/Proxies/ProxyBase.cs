/*
 * Gives service proxies two helpers over wrappers obtained from the injected factory.
 * ExecuteRequestWithCallBack opens a callback-capable wrapper and sends the request. It then
 * returns the response packaged with the still-open wrapper, which the caller later passes to
 * DisposeServiceWrapperWithCallback. DontThrowExceptionFunctionExecution runs a call and turns any
 * exception into an Error on a fresh result object, so nothing escapes to the caller.
 */
using AutoMapper;
using JetBrains.Annotations;
using System;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper;
using TraceManager = SeldeVan.Baf.Utility.Tracing.Tracer;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies
{
    /// <summary>
    /// Provides base functionalities to use a <see cref="ServiceWrapper.IServiceWrapper"/>.
    /// </summary>
    public abstract class ProxyBase
    {
        /// <summary>
        /// The factory used for service wrappers.
        /// </summary>
        protected IServiceWrapperFactory ServiceWrapperFactory { get; private set; }

        /// <summary>
        /// The mapper instance.
        /// </summary>
        protected IMapper Mapper { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProxyBase"/> class.
        /// </summary>
        /// <param name="serviceWrapperFactory">The factory used for service wrappers.</param>
        protected ProxyBase([NotNull] IServiceWrapperFactory serviceWrapperFactory, IMapper mapper)
        {
            if (serviceWrapperFactory == null)
            {
                throw new ArgumentNullException(nameof(serviceWrapperFactory));
            }

            this.ServiceWrapperFactory = serviceWrapperFactory;
            this.Mapper = mapper;
        }

        /// <summary>
        /// On success the wrapper is not disposed and travels in the returned request, so ownership
        /// of it passes to the caller.
        /// </summary>
        protected AsynchronousRequest<TService, TCallback, TResponse> ExecuteRequestWithCallBack<TService, TCallback, TResponse>(System.Linq.Expressions.Expression<Func<TService, TResponse>> requestExpression, TCallback callbackInstance, string requestReferenceId)
        {
            var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<TService, TCallback>();

            try
            {
                var response = serviceWrapper.Request(requestExpression, callbackInstance);

                return new AsynchronousRequest<TService, TCallback, TResponse>
                {
                    CallbackInstance = callbackInstance,
                    RequestReferenceId = requestReferenceId,
                    Response = response,
                    ServiceWrapper = serviceWrapper
                };
            }
            catch
            {
                // If Request throws, no one else holds the wrapper, so it is unsubscribed and
                // disposed here before the exception is rethrown unchanged.
                DisposeServiceWrapperWithCallback(serviceWrapper);
                throw;
            }
        }

        protected void DisposeServiceWrapperWithCallback<TService, TCallback>(IServiceWrapperWithCallback<TService, TCallback> serviceWrapper)
        {
            // A null wrapper is ignored, so the call does nothing for a request whose wrapper was
            // never set.
            if (serviceWrapper == null)
            {
                return;
            }

            // Subscriptions are removed before Dispose, so the wrapper is torn down with no
            // callbacks attached.
            serviceWrapper.UnsubscribeAll();
            serviceWrapper.Dispose();
        }

        protected TResult DontThrowExceptionFunctionExecution<TResult>(Func<TResult> function)
            where TResult : ErrorContainer, new()
        {
            TechToolException exception;

            // Each catch picks the TechToolException whose code, message and source become the
            // result's Error. The derived ProxyResponseWithErrorException has to be caught before
            // its base TechToolException.
            try
            {
                return function();
            }
            catch (ProxyResponseWithErrorException e)
            {
                // When the proxy error carries an inner ProxyException, that one is reported, but
                // with the outer exception's Source copied onto it.
                if (e.ProxyException != null)
                {
                    exception = e.ProxyException;
                    exception.Source = e.Source;
                }
                else
                {
                    exception = e;
                }
            }
            catch (TechToolException e)
            {
                exception = e;
            }
            catch (Exception e)
            {
                // Any other exception is wrapped with a fixed message, so the result still gets an
                // error code and source from a TechToolException.
                exception = new BusinessOrchestratorException("Internal Business Orchestrator error.", e);
            }

            TraceManager.TraceExceptionTM(nameof(ProxyBase), nameof(DontThrowExceptionFunctionExecution), exception);
            // TResult is an ErrorContainer with a parameterless constructor, so a failed call
            // returns a newly constructed result whose Error describes the chosen exception.
            var result = new TResult();
            result.Error = new Error()
            {
                ErrorCode = exception.ErrorCode,
                Description = exception.Message,
                Source = exception.Source
            };

            return result;
        }
    }
}
