/*
 * Runs an initializer by calling one parameterless operation on a service through a proxy built at
 * runtime. Execute picks a binding from BindingType and BindingConfiguration and resolves the
 * configured type through the base class. It then closes Service<> over that type, creates it with
 * the binding and reads its Proxy property as an IChannel. The operation named by OperationToCall
 * is invoked on that proxy between Open and Close, and the channel is aborted if that sequence
 * does not finish. Types whose contract declares a callback are refused, and every exception is
 * traced before being rethrown.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Initializers.Exceptions;

namespace SeldeVan.Waf.Initializers.ConfigurationSections
{
    public class ServiceInitializerModule : InitializerModule, IServiceInitializerModule
    {
        /// <summary>
        /// Example: alias 'Sync' gives [ServiceInitializer.Alias='Sync'], which GetTracerMessage
        /// puts in front of each message.
        /// </summary>
        protected override string TracerHeader
        {
            get { return String.Format("[ServiceInitializer.Alias='{0}']", Alias); }
        }

        [ConfigurationProperty("operationToCall", IsRequired = true)]
        public string OperationToCall
        {
            get
            {
                return ((string)(base["operationToCall"]));
            }
        }

        /// <summary>
        /// When the attribute is omitted, this reads as BasicHttpBinding.
        /// </summary>
        [ConfigurationProperty("bindingType", IsRequired = false, DefaultValue = BindingType.BasicHttpBinding)]
        public BindingType BindingType
        {
            get
            {
                return (BindingType)base["bindingType"];
            }
        }

        /// <summary>
        /// Passed unchanged to the chosen binding's constructor, which takes a binding
        /// configuration name.
        /// </summary>
        [ConfigurationProperty("bindingConfiguration", IsRequired = false)]
        public string BindingConfiguration
        {
            get
            {
                return (string)base["bindingConfiguration"];
            }
        }

        public override void Execute()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // A repeat run is skipped only after an earlier call on this instance reached the
                // success point; a failed run leaves IsExecuted false, so the next call tries
                // again.
                if (ExecuteOnlyOnce && IsExecuted)
                {
                    Tracer.TraceInformation(GetTracerMessage("Initializer is set to execute only once and has already been executed in the current session"));
                    return;
                }

                // The binding is built before the assembly is loaded, so a bad binding
                // configuration fails before any file is touched.
                var binding = GetBinding();
                var executingType = GetExecutingType();
                var serviceType = GetServiceType(executingType);
                // Activator needs a Service<T> constructor that accepts the Binding; if none
                // matches, the exception reaches the general catch below.
                var service = Activator.CreateInstance(serviceType, binding);
                var proxyProperty = serviceType.GetProperty("Proxy");
                // The as cast gives null when the value is not an IChannel, which is reported just
                // below without throwing.
                var proxy = proxyProperty.GetValue(service, null) as IChannel;

                if (proxy == null)
                {
                    Tracer.TraceError(GetTracerMessage("Failure retriving service proxy"));
                    return;
                }

                // The method is looked up on the configured type, not on the proxy, and must be
                // public; overloads with that name make GetMethod throw AmbiguousMatchException.
                MethodInfo method = executingType.GetMethod(OperationToCall);

                if (method == null)
                {
                    Tracer.TraceError(GetTracerMessage(String.Format("Could not find method {0}.{1}()", TypeName, OperationToCall)));
                    return;
                }

                // ok turns true only after Close succeeds, so the finally aborts the channel on
                // any failure from Open onward, including a throwing Close.
                var ok = false;
                try
                {
                    proxy.Open();
                    // It is invoked with no arguments, so the operation must take none; an
                    // exception thrown by the operation arrives wrapped in
                    // TargetInvocationException.
                    method.Invoke(proxy, null);
                    proxy.Close();
                    ok = true;

                    IsExecuted = true;
                    Tracer.TraceInformation(GetTracerMessage("Successfully executed"));
                }
                finally
                {
                    if (!ok)
                    {
                        proxy.Abort();
                    }
                }
            }
            catch (InvalidAssemblyException)
            {
                // Each specific catch traces which step failed and then rethrows the same
                // exception, so callers still see the failure.
                Tracer.TraceError(GetTracerMessage(String.Format("Could not retrieve assembly {0}", AssemblyFile)));
                throw;
            }
            catch (InvalidTypeException)
            {
                Tracer.TraceError(GetTracerMessage(String.Format("Could not retrieve type {0}", TypeName)));
                throw;
            }
            catch (ServiceHasCallbackContractException)
            {
                Tracer.TraceError(GetTracerMessage(String.Format("Cannot initialize {0} because it has a callback contract (ServiceContractAttribute.CallbackContract != null)", TypeName)));
                throw;
            }
            catch (Exception e)
            {
                Tracer.TraceError(GetTracerMessage("Exception details:"));
                Tracer.TraceException(e);
                Tracer.TraceError(GetTracerMessage("Failed"));
                throw;
            }

            // The early returns and any exceptions skip this line, so the leaving trace appears
            // only after a completed call.
            Tracer.TraceVerboseLeaving();
        }

        private Binding GetBinding()
        {
            // Values outside the three enum members fall back to basic HTTP, the same as the
            // configuration default.
            switch (BindingType)
            {
                case BindingType.BasicHttpBinding:
                    return new BasicHttpBinding(BindingConfiguration);

                case BindingType.NetNamedPipeBinding:
                    return new NetNamedPipeBinding(BindingConfiguration);

                case BindingType.NetTcpBinding:
                    return new NetTcpBinding(BindingConfiguration);

                default:
                    return new BasicHttpBinding(BindingConfiguration);
            }
        }

        private Type GetServiceType(Type executingType)
        {
            // The check comes before Service<> is closed over the type, so Execute never creates a
            // proxy for a contract that declares a callback.
            if (HasCallback(executingType))
            {
                throw new ServiceHasCallbackContractException();
            }

            // Example: a configured type IFoo gives Service<IFoo>.
            var genericType = typeof(Service<>);
            var types = new Type[] { executingType };
            var serviceType = genericType.MakeGenericType(types);
            return serviceType;
        }

        private bool HasCallback(Type type)
        {
            // Inherited ServiceContract attributes count as well; a single one with a
            // CallbackContract is enough to return true.
            return type.GetCustomAttributes(typeof(ServiceContractAttribute), true).Cast<ServiceContractAttribute>().Any(sca => sca.CallbackContract != null);
        }
    }
}
