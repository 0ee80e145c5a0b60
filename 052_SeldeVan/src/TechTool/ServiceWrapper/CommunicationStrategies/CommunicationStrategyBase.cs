/*
 * Resolves which ServiceInformation entry applies to a service call. GetServiceInformation builds
 * a key from the service type and the method called in the lambda. On first use, or when the list
 * is empty, it loads the entries from a short-lived service adapter. It then returns the matching
 * entry with the lowest Priority. The list is static, so every instance and subclass shares it
 * until ClearServiceInformationList empties it and the next lookup reloads it. A failed lookup
 * surfaces as ServiceNotFoundException.
 */
namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using Baf.Utility.Extensions;


    using SeldeVan.TechTool.ServiceWrapper.Communication;
    using SeldeVan.TechTool.ServiceWrapper.Adapters;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;
    using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.Exceptions;

    public abstract class CommunicationStrategyBase
    {
        /// <summary>
        /// Static, so one loaded list serves all strategies in the process.
        /// </summary>
        private static IList<ServiceInformation> serviceInformationList;

        private readonly IAdapterFactory<IServiceAdapter> serviceAdapterFactory;

        protected CommunicationStrategyBase(IAdapterFactory<IServiceAdapter> serviceAdapterFactory)
        {
            if (serviceAdapterFactory == null)
            {
                throw new ArgumentNullException("serviceAdapterFactory");
            }

            this.serviceAdapterFactory = serviceAdapterFactory;
        }

        protected ServiceInformation GetServiceInformation<TService>(LambdaExpression lambdaExpression)
        {
            // For TService MyNs.IOrders and a lambda calling Get, the search key is
            // "MyNs.IOrders.Get", because typeof formats as the full name.
            var search = string.Format("{0}.{1}", typeof(TService), lambdaExpression.GetMethodName());

            // Reload happens only when there is no list or it is empty; the adapter is disposed
            // right after fetching.
            if (serviceInformationList == null || !serviceInformationList.Any())
            {
                using (var serviceAdapter = this.serviceAdapterFactory.Create())
                {
                    serviceInformationList = serviceAdapter.GetServiceInformationList();
                }
            }

            try
            {
                // Matching ignores case, and OrderBy sorts ascending, so Priority 1 wins over 2.
                // Equal priorities keep list order. First throws InvalidOperationException when
                // nothing matches.
                return
                    serviceInformationList.Where(
                        si =>
                        search.Equals(
                            string.Format("{0}.{1}", si.Interface, si.Method), StringComparison.InvariantCultureIgnoreCase))
                        .OrderBy(si => si.Priority)
                        .First();
            }
            catch (InvalidOperationException exception)
            {
                throw new ServiceNotFoundException(
                    string.Format("It was not possible to retrieve a Service Information from '{0}'.", search),
                    exception);
            }
            catch (ArgumentNullException exception)
            {
                throw new ServiceNotFoundException(
                    string.Format("It was not possible to retrieve a Service Information from '{0}'.", search),
                    exception);
            }

        }

        /// <summary>
        /// Empties the list in place rather than nulling it; the empty check above then triggers a
        /// reload.
        /// </summary>
        public static void ClearServiceInformationList()
        {
            if (serviceInformationList != null)
            {
                serviceInformationList.Clear();
            }
        }
    }
}
