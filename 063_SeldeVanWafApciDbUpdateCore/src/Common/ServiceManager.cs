using System;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.TechTool.ServiceWrapper;
using System.ServiceModel;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    class ServiceManager<I> : IDisposable
    {
        /// <summary>
        /// Store service element
        /// </summary>
        public IService<I> Service { get; private set; }
       

        public IServiceWrapper<I> ServiceWrapper { get; private set; }
        /// <summary>
        /// Intializes a new instance of <see cref="ServiceManager{I}"/> class.
        /// </summary>
        /// <param name="factory"> Store service factory<see cref="IServiceFactory"/> </param>
        public ServiceManager(IServiceFactory factory)
            : this(factory, BindingType.BasicHttp)
        {
        }

        /// <summary>
        /// Intializes a new instance of <see cref="ServiceManager{I}"/> class.
        /// </summary>
        protected ServiceManager(IServiceFactory factory, BindingType bindingType)
        {
            if (factory == null)
                throw new ArgumentNullException("factory");

            if (bindingType == BindingType.ServiceWrapprer)
            {
                ServiceWrapper = factory.GetServiceWrapper<I>();
                if (ServiceWrapper == null && ServiceWrapper == null)
                {
                    throw new InvalidOperationException("Invalid ServiceWrapper factory");
                }
                return;
            }

            Service = MakeService(factory, bindingType);
            if (Service == null)
            {
                throw new InvalidOperationException("Invalid Service factory");
            }
        }
        
        public ServiceManager(IServiceFactory factory, InstanceContext instanceContext)
        {
            if (factory == null)
                throw new ArgumentNullException("factory");

            Service = MakeService(factory, BindingType.NamedPipe, instanceContext);

            if (Service == null)
            {
                throw new InvalidOperationException("Invalid factory");
            }
        }

        protected virtual IService<I> MakeService(IServiceFactory factory, BindingType bindingType)
        {
            return factory.GetService<I>(bindingType);
        }

        protected IService<I> MakeService(IServiceFactory factory, BindingType bindingType, InstanceContext instanceContext)
        {
            return factory.GetService<I>(bindingType, instanceContext);
        }

        /// <summary>
        /// Dispose all resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes of all the resources consumed
        /// </summary>
        /// <param name="disposing">True if explicitly being closed.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //Dispose all managed resources
                if (Service != null)
                {
                    Service.Close();
                    Service = null;
                }
            }
        }
        // Use C# destructor syntax for finalization code.
        ~ServiceManager()
        {
            // Simply call Dispose(false).
            Dispose(false);
        }
    }
}
