/*
 * Reads engine label data and product identity from the local product service for the current
 * user. GetEngineLabelParameter sends a data request with one parameter-read task and turns the
 * first returned parameter into an EngineLabelParameter. GetProduct sends a system request with
 * one cached-product task and maps the result to a Product with a brand. Both methods open a
 * service from the factory and close it in a finally block, so the connection is released even
 * when an error is thrown.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product.Exceptions;
using SeldeVan.Waf.PrintEngineLabel.Ui.Domains.UserData;
using SeldeVan.Waf.PrintEngineLabel.Ui.Proxies;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using Torronix.ApciPlus.Tea2Plus.Entities;
using SeldeVan.Waf.PrintEngineLabel.Ui.Properties;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Domains.Product
{
    public partial class ProductAdapter : IProductAdapter
    {
        /// <summary>
        /// Supplies a new product service connection for each call; no connection is kept open
        /// between calls.
        /// </summary>
        private readonly IServiceFactory _serviceFactory;
        /// <summary>
        /// Supplies the user whose language, dealer, client and user ids are stamped on every
        /// request.
        /// </summary>
        private readonly IUserDataAdapter _userDataAdapter;

        public ProductAdapter(IServiceFactory serviceFactory, IUserDataAdapter userDataAdapter)
        {
            _serviceFactory = serviceFactory;
            _userDataAdapter = userDataAdapter;
        }

        public EngineLabelParameter GetEngineLabelParameter()
        {
            var service = _serviceFactory.GetProductService();
            try
            {
                // The task list holds exactly one task, which is why CreateParameter reads only
                // index 0 of the responses.
                DataRequest request = CreateDataRequest();
                ReadProductParametersTask readParameterTask = CreateReadParameterTask();
                request.TaskList = new List<Task> { readParameterTask };

                DataResponse response = service.Proxy.ExecuteDataRequest(request);
                // A non-null Error on the response means the whole request failed. It is wrapped
                // so that the message carries the full inner-error chain.
                if (response.Error != null)
                {
                    throw new ProductException(response.Error);
                }

                return CreateParameter(response);
            }
            finally
            {
                // Runs on success and on every throw, including a throw from the cast inside
                // CreateParameter.
                service.Close();
            }
        }

        public Product GetProduct()
        {
            var service = _serviceFactory.GetProductService();
            try
            {
                SystemRequest request = CreateSystemRequest();
                // Node information is turned off because only identifier, emission and model
                // values are read from the result.
                GetCachedProductInformationTask getProductTask = new GetCachedProductInformationTask()
                {
                    Id = Guid.NewGuid().ToString(),
                    RetrieveCentralNodeInformation = false,
                    RetrievePhysicalNodeInformation = false
                };
                request.TaskList = new List<Task> { getProductTask };

                SystemResponse response = service.Proxy.ExecuteSystemRequest(request);
                if (response.Error != null)
                {
                    throw new ProductException(response.Error);
                }

                // The single task response is cast directly, so a response of any other type
                // throws InvalidCastException.
                return CreateProduct((GetCachedProductInformationResponse)response.TaskResponseList[0]);
            }
            finally
            {
                service.Close();
            }
        }

        private static Product CreateProduct(GetCachedProductInformationResponse response)
        {
            // Chassis series and number are joined into one text through ChassisId. A missing
            // emission level gives an empty code, not null.
            var productIdentifierValues = response.Product.ProductIdentifierValues;
            var chassisId = new ChassisId(
                productIdentifierValues.ChassisId.ChassisSeries, 
                productIdentifierValues.ChassisId.ChassisNumber);

            return new Product
            {
                ChassisId = chassisId.ToString(),
                Vin = productIdentifierValues.VIN,
                EmissionLevelCode = (response.Product.EmissionLevel != null) ? response.Product.EmissionLevel.Code : string.Empty,
                Brand = GetProductBrand(response.Product.ModelIdentifierValues.BusinessArea)
            };
        }

        /// <summary>
        /// Matches business areas without regard to case, so "mack" and "MACK" both give Mack. Any
        /// unlisted value is traced as a warning and also gives Torronix, so this method never
        /// returns Unknown. businessArea must not be null, because ToUpperInvariant is called on
        /// it.
        /// </summary>
        private static ProductBrand GetProductBrand(string businessArea)
        {
            switch (businessArea.ToUpperInvariant())
            {
                case "VTC":
                case "VBC":
                case "PENTA":
                case "VCE":
                case "OEM":
                    return ProductBrand.Torronix;
                case "MACK":
                    return ProductBrand.Mack;
                case "RTC":
                    return ProductBrand.Renault;
                case "UD":
                    return ProductBrand.UD;
                case "EICHER":
                    return ProductBrand.Eicher;
                case "SDLG":
                    return ProductBrand.SDLG;
                default:
                    Tracer.TraceWarning("Unknown business area {0}. Assuming Torronix.", businessArea);
                    return ProductBrand.Torronix;
            }
        }

        private static EngineLabelParameter CreateParameter(DataResponse response)
        {
            ReadProductParametersResponse productResponse = (ReadProductParametersResponse)response.TaskResponseList[0];
            // A null or empty list means the requested code returned nothing; the configured id is
            // put in the message.
            if (productResponse.Parameters == null || productResponse.Parameters.Count == 0)
            {
                throw new ParameterNotFoundException(Settings.Default.ParameterID);
            }

            // Only the first parameter is used, which matches the single code requested in
            // CreateReadParameterTask.
            Parameter parameter = productResponse.Parameters[0];
            // A parameter can carry its own error even when the response as a whole succeeded.
            if (parameter.Error != null)
            {
                throw new ProductException(parameter.Error);
            }

            // The metadata and global data define the parameter's structure, so they must be
            // loaded before the value XML is imported.
            Tea2PlusParameter parameterData = Tea2PlusParameter.CreateFromXmlDefinition(parameter.MetadataAsXml, parameter.GlobalDataAsXml);
            parameterData.ImportValueFromXml(parameter.ValueAsXml);

            // Plant, Operator and SwTestCell are not set here and stay null. CO2Values and
            // EuCertAuthority come from the items named Spare_1 and Spare_2.
            return new EngineLabelParameter
                        {
                            Id = GetValue(parameterData, "PHYSICAL_LABEL_TEMPLATE"),
                            EngineName = GetValue(parameterData, "ENGINE_NAME"),
                            TorqueLim = GetValue(parameterData, "DIGITAL_LABEL_TORQUE_LIM"),
                            SwCalibrationId = GetValue(parameterData, "SW_CALIBRATION_ID"),
                            SmokeCert = GetValue(parameterData, "DIGITAL_LABEL_SMOKE_CERT"),
                            UnEmissionCert = GetValue(parameterData, "DIGITAL_LABEL_UN_EMISSION_CERT"),
                            PowerCert = GetValue(parameterData, "DIGITAL_LABEL_POWER_CERT"),
                            EuCert = GetValue(parameterData, "DIGITAL_LABEL_EU_CERT"),
                            SmokeNumber = GetValue(parameterData, "DIGITAL_LABEL_SMOKE_NUMBER"),
                            UnCertAuthority = GetValue(parameterData, "DIGITAL_LABEL_CERT_AUTHORITY"),
                            CO2Values = GetValue(parameterData, "Spare_1"),
                            EuCertAuthority = GetValue(parameterData, "Spare_2")
                        };
        }

        /// <summary>
        /// Asks for both the metadata and the value of the one configured code, because
        /// CreateParameter needs the metadata XML to rebuild the value.
        /// </summary>
        private static ReadProductParametersTask CreateReadParameterTask()
        {
            List<string> parameterCodes = new List<string> { Settings.Default.ParameterID };

            return new ReadProductParametersTask
            {
                Id = Guid.NewGuid().ToString(),
                ParameterFilter = new CodeParameterFilter { Codes = parameterCodes },
                RetrieveMetadata = true,
                RetrieveValue = true
            };
        }

        /// <summary>
        /// Reads CurrentUser on every call, so a change of user is picked up by the next request.
        /// Each request gets a new Guid id.
        /// </summary>
        private DataRequest CreateDataRequest()
        {
            var user = _userDataAdapter.CurrentUser;

            DataRequest request = new DataRequest();
            request.Id = Guid.NewGuid().ToString();
            request.Language = user.Language;
            request.DealerId = user.DealerId;
            request.ClientId = user.ClientId;
            request.UserId = user.UserId;
            return request;
        }

        private SystemRequest CreateSystemRequest()
        {
            var user = _userDataAdapter.CurrentUser;

            SystemRequest request = new SystemRequest();
            request.Id = Guid.NewGuid().ToString();
            request.Language = user.Language;
            request.DealerId = user.DealerId;
            request.ClientId = user.ClientId;
            request.UserId = user.UserId;
            return request;
        }
    }
}
