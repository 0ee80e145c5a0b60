/*
 * Resolves the implementations the domain managers depend on. The service factory is the
 * module's WCF factory unless a caller registered another one (Register), as a test does.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;

namespace SeldeVan.Waf.Settings.AdapterSettings.Common.DependencyInjection
{
    internal static class DependencyInjection
    {
        private static readonly Dictionary<Type, Func<object>> Registrations = new Dictionary<Type, Func<object>>
        {
            { typeof(IServiceFactory), () => new WcfServiceFactory() }
        };

        public static T Resolve<T>()
        {
            Func<object> create;
            if (!Registrations.TryGetValue(typeof(T), out create))
            {
                throw new InvalidOperationException(string.Format("No implementation registered for {0}.", typeof(T).FullName));
            }

            return (T)create();
        }

        public static void Register<T>(Func<T> create)
        {
            Registrations[typeof(T)] = () => create();
        }
    }
}
