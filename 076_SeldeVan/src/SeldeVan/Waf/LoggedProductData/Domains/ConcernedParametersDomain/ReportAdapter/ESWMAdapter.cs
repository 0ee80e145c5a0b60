/*
 * Reports changed parameters for one chassis to the ESW management service, converting domain
 * parameters to service contracts and throwing ESWMAdapterException when the service returns an
 * error.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ReportAdapter
{
    #region using

    using System;
    using System.Linq;
    using System.Collections.Generic;

    using SeldeVan.Baf.Utility.ServiceContracts.Helpers; 
    using SeldeVan.Baf.Utility.Tracing;

    using SeldeVan.Waf.EswManagement.Services;
    using SeldeVan.Waf.Common;
    using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter;

    #endregion

    internal class ESWMAdapter : IReportAdapter
    {
        #region private members

        private readonly IService<IESWManagement> service;
        private readonly ChassisId chassisId;

        #endregion

        #region constructor

        public ESWMAdapter(IService<IESWManagement> service, ChassisId chassisId)
        {
            this.service = service;
            this.chassisId = chassisId;
        }

        #endregion

        public void ReportParameterChanges(IEnumerable<IParameter> parameters)
        {
            Tracer.TraceVerboseEntered();

            // The domain chassis id is copied field by field into the service-contract ChassisId,
            // which is a separate type.
            var response = this.service.Proxy.ReportParameterChanges
                (new ReportParametersRequest()
                {
                    Product = new Product { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisNumber = chassisId.ChassisNumber, ChassisSeries = chassisId.ChassisSeries } },
                    Parameters = parameters.ToService().ToList()
                });

            // On error the exception is thrown before the success trace, so only successful
            // reports are logged with their codes.
            if (response.Error != null)
            {
                throw new ESWMAdapterException(string.Format("Failed to report parameters: {0}", response.Error.Description));
            }

            // parameters is enumerated a second time here, so a lazily built sequence is evaluated
            // again.
            Tracer.TraceInformation("Reported parameters {0}", string.Join(",", parameters.Select(p => p.Code)));

            Tracer.TraceVerboseLeaving();
        }

    }


    /// <summary>
    /// Thrown by ReportParameterChanges with the service's error description in the message.
    /// </summary>
    public class ESWMAdapterException : Exception
    {
        public ESWMAdapterException(string message)
            : base(message)
        {
        }
    }

}
