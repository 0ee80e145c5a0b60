namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Unity

{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.Configuration;
    using SeldeVan.Waf.AdministrateSoftware.Ui.Properties;

    public class AdministrateSoftwareUnityContainer : UnityContainer
    {
        /// <summary>
        /// Extension object used to record registrations.
        /// </summary>
        private readonly QueryableContainerExtension _queryableContainerExtension = new QueryableContainerExtension();

        public AdministrateSoftwareUnityContainer() : base()
        {
            this.AddExtension(_queryableContainerExtension);
        }

        /// <summary>
        /// Check if a type is registered in the container as a mapping from another type.
        /// </summary>
        /// <typeparam name="TFrom">The type that was registered as the "from" type.</typeparam>
        /// <returns>True if the type has been registered, false if not.</returns>
        public bool IsTypeRegistered<TFrom>()
        {
            return _queryableContainerExtension.IsTypeRegistered<TFrom>();
        }

        /// <summary>
        /// Check if a "from-to" types registration has been performed.
        /// </summary>
        /// <typeparam name="TFrom">Type registered as the "from" Type.</typeparam>
        /// <typeparam name="TTo">Type registered as the "to" Type.</typeparam>
        /// <returns>True if the registration exists, false if not.</returns>
        public bool IsTypeRegistered<TFrom, TTo>()
        {
            return _queryableContainerExtension.IsTypeRegistered<TFrom, TTo>();
        }

        /// <summary>Returns a mapped MappingType for the supplied TFrom Type</summary>
        /// <typeparam name="TFrom">Type registered as the "from" Type.</typeparam>
        /// <returns>A Mapped Type for the supplied TFrom Type</returns>
        public Type GetMappedType<TFrom>(string mappingName)
        {
            var res = ((string.IsNullOrEmpty(mappingName))
                 ? ((
                    from r in _queryableContainerExtension.Registrations
                     where r.TypeFrom == typeof(TFrom) || (typeof(TFrom).IsGenericType && r.TypeFrom == typeof(TFrom).GetGenericTypeDefinition())
                     select r.TypeTo).FirstOrDefault())
                : (from r in _queryableContainerExtension.Registrations
                    where (r.TypeFrom == typeof(TFrom) || (typeof(TFrom).IsGenericType && r.TypeFrom == typeof(TFrom).GetGenericTypeDefinition())) && r.Name == mappingName
                    select r.TypeTo).FirstOrDefault());

            return res;
        }

        public Type GetMappedType<TFrom>()
        {
            return GetMappedType<TFrom>(null);
        }

    }

    /// <summary>
    /// A unity container extension that records all registrations because they 
    /// can't be queried from the base container.
    /// </summary>
    public class QueryableContainerExtension : UnityContainerExtension
    {
        List<RegisterEventArgs> _registrations;
        List<RegisterInstanceEventArgs> _instanceRegistrations;
        public IList<RegisterEventArgs> Registrations
        {
            get
            {
                return _registrations.AsReadOnly();
            }
        }
        public IList<RegisterInstanceEventArgs> InstanceRegistrations
        {
            get
            {
                return _instanceRegistrations.AsReadOnly();
            }
        }

        public bool IsTypeRegistered<TFrom, TTo>()
        {
            return _registrations.Exists(e =>
                e.TypeFrom == typeof(TFrom) && e.TypeTo == typeof(TTo));
        }

        public bool IsTypeRegistered<TFrom>()
        {
            return _registrations.Exists(e =>
                e.TypeFrom == typeof(TFrom));
        }

        // Initialize is called when the extension is added to a container.
        // Here, we wire up event handlers to record data as type and
        // instance registrations are made.
        protected override void Initialize()
        {
            _registrations = new List<RegisterEventArgs>();
            _instanceRegistrations = new List<RegisterInstanceEventArgs>();
            Context.Registering += (s, e) =>
            {
                _registrations.Add(e);
            };
            Context.RegisteringInstance += (s, e) =>
            {
                _instanceRegistrations.Add(e);
            };
        }
    }
}
