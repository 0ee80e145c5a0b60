/*
 * Exposes TServiceInterface to callers while talking to TServiceToCommunicate, converting each
 * call's request and response through a transformation strategy. A call runs PerformCommunication,
 * then ConvertInput, then the abstract PerformTransformedCommunication overload, then
 * ConvertOutput. ConvertInput creates a strategy from the expression's key, evaluates the call's
 * first argument and seals it. The subclass sends the sealed input. ConvertOutput unseals the
 * reply to the called method's return type and disposes the strategy. Because the strategy is kept
 * in a field between input and output conversion, the two must pair up within one call on an
 * instance. A FaultException produced by unsealing is thrown rather than returned.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ServiceModel;

    using Baf.Utility.Extensions;
    using Baf.Utility.Tracing;

    using SeldeVan.TechTool.ServiceWrapper.Adapters;
    using SeldeVan.TechTool.ServiceWrapper.Communication;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;


    public abstract class TransformationCommunicationStrategyBase<TServiceInterface, TServiceToCommunicate> :
        WcfCommunicationStrategy<TServiceToCommunicate>, ICommunicationStrategy<TServiceInterface>
    {
        private ITransformationStrategyFactory transformationStrategyFactory;

        /// <summary>
        /// Strategy for the call in progress; set in ConvertInput and cleared in ConvertOutput.
        /// </summary>
        private ITransformationStrategy transformationStrategy;

        protected TransformationCommunicationStrategyBase(
            IGatewayFactory<TServiceToCommunicate> gatewayFactory,
            IAdapterFactory<IServiceAdapter> serviceAdapterFactory,
            ITransformationStrategyFactory transformationStrategyFactory)
            : base(gatewayFactory, serviceAdapterFactory)
        {
            if (transformationStrategyFactory == null)
            {
                throw new ArgumentNullException("transformationStrategyFactory");
            }

            this.transformationStrategyFactory = transformationStrategyFactory;
        }

        public void PerformCommunication(Expression<Action<TServiceInterface>> expression, object callback = null)
        {
            this.PerformTransformedCommunication(expression, callback);
        }

        public TResult PerformCommunication<TResult>(Expression<Func<TServiceInterface, TResult>> expression, object callback = null)
        {
            // The cast unboxes; a null result with a value-type TResult throws
            // NullReferenceException.
            return (TResult)this.PerformTransformedCommunication(expression, callback);
        }

        protected virtual object ExtractInputFromExpression(LambdaExpression lambdaExpression)
        {
            try
            {
                // Only the first argument is used. For x => x.Send(report), this wraps the
                // expression `report`, and compiling and invoking it yields the captured object. A
                // method with no arguments makes First throw, which is wrapped below.
                var invokeExpression = Expression.Lambda(lambdaExpression.GetMethodCallExpression().Arguments.First());
                return invokeExpression.Compile().DynamicInvoke();
            }
            catch (Exception ex)
            {
                throw new TranformationStrategyException(string.Format("Error to retrieve input from expression: '{0}'", lambdaExpression), ex);
            }
        }

        protected object PerformTransformedCommunication(LambdaExpression expression, object callback)
        {
            // Input is converted before the INIT trace, so a conversion failure produces no trace
            // lines.
            var entryData = this.ConvertInput(expression);
            Tracer.TraceInformation("Communication INIT: {0}", expression.GetFullDescription());
            var returnFromEndpoint = this.PerformTransformedCommunication(expression, entryData, callback);

            Tracer.TraceInformation("Communication END : {0}", expression.GetFullDescription());
            var returnObject = this.ConvertOutput(expression, returnFromEndpoint);
            // UnsealResponse can yield a FaultException as a value; it is raised here so callers
            // see the service fault.
            var faultExceptionObject = returnObject as FaultException;
            if (faultExceptionObject != null)
            {
                throw faultExceptionObject;
            }

            return returnObject;
        }

        protected virtual object ConvertInput(LambdaExpression expression)
        {
            try
            {
                var key = this.GetKey(expression);

                // Disposes a strategy left over from an earlier call that did not reach
                // ConvertOutput.
                if (this.transformationStrategy != null)
                {
                    this.transformationStrategy.Dispose();
                }

                this.transformationStrategy = this.transformationStrategyFactory.Create(key);
                
                var input = this.ExtractInputFromExpression(expression);

                return this.transformationStrategy.SealRequest(input);
            }
            catch (TranformationStrategyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new TranformationStrategyException(string.Format("Error on converting input: '{0}'", expression), ex);
            }
        }

        protected virtual object ConvertOutput(LambdaExpression lambdaExpression, object output)
        {
            // A null output returns before the finally block, so the strategy stays alive until
            // the next ConvertInput or Dispose.
            if (output == null)
            {
                return null;
            }

            try
            {
                var methodCallExpression = lambdaExpression.GetMethodCallExpression();

                // The target type is the called method's return type; for a void method that is
                // typeof(void).
                return this.transformationStrategy.UnsealResponse(methodCallExpression.Method.ReturnType, output);
            }
            catch (TranformationStrategyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new TranformationStrategyException(string.Format("Error on converting output: '{0}'", output), ex);
            }
            finally
            {
                // Runs on success and on failure, so each strategy serves at most one response.
                if (this.transformationStrategy != null)
                {
                    this.transformationStrategy.Dispose();
                }

                this.transformationStrategy = null;
            }
        }

        /// <summary>
        /// Receives the sealed input produced by ConvertInput; trackingId defaults to Guid.Empty.
        /// </summary>
        protected abstract object PerformTransformedCommunication(
            LambdaExpression expression,
            object input,
            object callback,
            Guid trackingId = default(Guid));

        /// <summary>
        /// Base resources are released first. The fields are then nulled, so a second call skips
        /// them.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            base.Dispose(isDisposing);

            if (this.transformationStrategy != null)
            {
                this.transformationStrategy.Dispose();
                this.transformationStrategy = null;
            }

            if (this.transformationStrategyFactory != null)
            {
                this.transformationStrategyFactory.Dispose();
                this.transformationStrategyFactory = null;
            }
        }
    }
}
