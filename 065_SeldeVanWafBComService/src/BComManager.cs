/*
 * Builds a description of the user's currently selected vehicle by chaining remote service calls.
 * GetCurrentVehicle drives the sequence: it fetches the user id, loads the user's language codes,
 * then gathers the cached and central product records and a company id. Each result is kept in an
 * instance field that later steps read. The product request needs the user id and primary language
 * set by the earlier steps, so the calls must run in that order. Proxies come from an
 * IServiceFactory and are closed in finally blocks, and failures are traced so the caller gets an
 * empty or partly filled result instead of an exception.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BComService.DataContracts;
using SeldeVan.Waf.BComService.Proxies;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

using SeldeVan.Waf.ProductService.Services;
using System.Collections.Generic;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.BComService
{
    public class BComManager
    {
        private const string TypeName = "BComManager";
        private IServiceFactory serviceFactory;
        /// <summary>
        /// Set by GetCurrentVehicle before GetProductInformation, which copies it into the product
        /// request.
        /// </summary>
        private string userId;
        /// <summary>
        /// These three fields are filled by GetProductInformation and read by GetCurrentVehicle,
        /// which resets them to null before each lookup so results from an earlier call on the same
        /// instance are not reused.
        /// </summary>
        private Product currentProductInfo = null;
        private Product currentCentralProductInfo = null;
        private string vehicleProfile = null;
        /// <summary>
        /// Both codes start as en-GB in the constructors and are overwritten by GetUserLanguages;
        /// the primary code becomes the language of the product request.
        /// </summary>
        private string primaryLanguageCode;
        private string secondaryLanguageCode;

        public string PrimaryLanguageCode
        {
            get
            {
                return this.primaryLanguageCode;
            }

            set
            {
                this.primaryLanguageCode = value;
            }
        }
        public string SecondaryLanguageCode
        {
            get
            {
                return this.secondaryLanguageCode;
            }

            set
            {
                this.secondaryLanguageCode = value;
            }
        }

        public BComManager()
        {
            this.serviceFactory = new ServiceFactory();
            // Initialize to default languages.
            this.primaryLanguageCode = "en-GB";
            this.secondaryLanguageCode = "en-GB";
        }

        /// <summary>
        /// Lets the caller supply the factory that produces every remote proxy this instance uses.
        /// </summary>
        public BComManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
            // Initialize to default languages.
            this.primaryLanguageCode = "en-GB";
            this.secondaryLanguageCode = "en-GB";
        }

        /// <summary>
        /// Asks the security service for the calling user's id. Errors from the call are traced and
        /// rethrown, while errors from Close are swallowed so they cannot replace the result or the
        /// original exception.
        /// </summary>
        public string GetCurrentUserId()
        {
            Tracer.TraceVerboseEntered();
            SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.UserIdResponse result;
            IService<SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService> service = serviceFactory.GetSecurityService();
            try
            {
                SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.UserIdRequest request = new SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.UserIdRequest();
                result = service.Proxy.GetCurrentUserId(request);
                Tracer.TraceInformation("UserId = " + result.UserId);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                throw;
            }
            finally
            {
                try
                {
                    service.Close();
                }
                catch
                { }
            }
            Tracer.TraceVerboseLeaving();
            return result.UserId;
        }

        /// <summary>
        /// Copies the user's preferred primary and secondary language codes from the profile into
        /// the fields, null values included. There is no catch, so a failed call propagates to the
        /// caller after the proxy is closed.
        /// </summary>
        private void GetUserLanguages(string userId)
        {
            var service = serviceFactory.GetUserDataService();
            Tracer.TraceVerboseEntered();
            try
            {
                SybeNiaWcfServiceLibrary.UserProfileRequest request = new SybeNiaWcfServiceLibrary.UserProfileRequest();
                // The id is sent in upper case; a null userId throws here.
                request.UserID = userId.ToUpper();

                Tracer.TraceVerbose("UserDataService request sent to Welvolio");
                var response = service.Proxy.GetUserProfile(request);
                Tracer.TraceVerbose("UserDataService response received from Welvolio");

                primaryLanguageCode = response.PreferredLanguageCode;
                secondaryLanguageCode = response.PreferredLanguageCode2;
            }
            finally
            {
                try
                {
                    service.Close();
                }
                catch
                { }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The request carries no parameters, so the service decides which partner profile is
        /// returned. Exceptions propagate after the proxy is closed.
        /// </summary>
        private string GetDealerId()
        {
            var service = serviceFactory.GetPartnerDataService();
            Tracer.TraceVerboseEntered();
            SybeNia.Common.Entities.PartnerProfile response;
            try
            {
                SybeNiaWcfServiceLibrary.PartnerRequest request = new SybeNiaWcfServiceLibrary.PartnerRequest();

                Tracer.TraceVerbose("PartnerDataService request sent to Welvolio");
                response = service.Proxy.GetPartnerProfile(request);
                Tracer.TraceVerbose("PartnerDataService response received from Welvolio");
            }
            finally
            {
                try
                {
                    service.Close();
                }
                catch
                { }
            }
            // Reached only when the call returned, so response is always assigned when it is read
            // here.
            Tracer.TraceInformation(response.PartnerId + " " + response.PartnerName);

            Tracer.TraceVerboseLeaving();

            return response.PartnerId;
        }

        /// <summary>
        /// Same pattern as GetDealerId, returning the id from the client info response.
        /// </summary>
        private string GetClientId()
        {
            var service = serviceFactory.GetClientService();
            Tracer.TraceVerboseEntered();
            SybeNiaWcfServiceLibrary.ClientInfoResponse response;
            try
            {
                SybeNiaWcfServiceLibrary.ClientInfoRequest request = new SybeNiaWcfServiceLibrary.ClientInfoRequest();

                Tracer.TraceVerbose("GetClientId request sent to Welvolio");
                response = service.Proxy.GetClient(request);
                Tracer.TraceVerbose("GetClientId response received from Welvolio");
            }
            finally
            {
                try
                {
                    service.Close();
                }
                catch
                { }
            }
            Tracer.TraceInformation(response.Id);

            Tracer.TraceVerboseLeaving();

            return response.Id;
        }

        /// <summary>
        /// Sends one system request with two tasks to the product service and stores the results in
        /// currentProductInfo, currentCentralProductInfo and vehicleProfile. It reads userId and
        /// primaryLanguageCode, so both must be set first. Dealer and client ids come from two
        /// extra calls made before the request is sent. Errors reported by the service are only
        /// traced and leave the fields unchanged.
        /// </summary>
        private void GetProductInformation()
        {
            IService<SeldeVan.Waf.ProductService.Services.IProductService> service = serviceFactory.GetProductService();
            SystemRequest systemRequest = new SystemRequest();
            systemRequest.Language = primaryLanguageCode;
            systemRequest.DealerId = GetDealerId();
            systemRequest.ClientId = GetClientId();
            systemRequest.UserId = userId;
            // A new GUID gives each request its own id.
            systemRequest.Id = Guid.NewGuid().ToString();
            // Task order matters: the response list is read by position, index 0 as the cached
            // product result and index 1 as the central one.
            List<Task> taskList = new List<Task>();

            SeldeVan.Waf.ProductService.Services.SystemTasks.GetCachedProductInformationTask getCachedProductInformation = new SeldeVan.Waf.ProductService.Services.SystemTasks.GetCachedProductInformationTask();
            taskList.Add(getCachedProductInformation);

            SeldeVan.Waf.ProductService.Services.SystemTasks.GetCentralProductInformationTask getCentralProductInformation = new SeldeVan.Waf.ProductService.Services.SystemTasks.GetCentralProductInformationTask();
            taskList.Add(getCentralProductInformation);
            systemRequest.TaskList = taskList;

            Tracer.TraceVerboseEntered();
            try
            {
                SeldeVan.Waf.ProductService.Services.SystemResponse response = service.Proxy.ExecuteSystemRequest(systemRequest);
                if (response.Error == null)
                {
                    SeldeVan.Waf.ProductService.Services.SystemTasks.GetCachedProductInformationResponse productInfoResponse = ((SeldeVan.Waf.ProductService.Services.SystemTasks.GetCachedProductInformationResponse)response.TaskResponseList[0]);
                    if (productInfoResponse.Error == null)
                    {

                        currentProductInfo = productInfoResponse.Product;

                        // The product's business area selects the company whose id becomes
                        // vehicleProfile.
                        string businessArea = productInfoResponse.Product.ModelIdentifierValues.BusinessArea;
                        GetCompanyRequest getCompanyReq = new GetCompanyRequest(businessArea);

                        //creating a new call to the Product profile Service:
                        IService<IProductProfileService> serviceProduct = serviceFactory.GetProductProfileService();
                        try
                        {
                            GetCompanyResponse getCompanyResp = serviceProduct.Proxy.GetCompany(getCompanyReq);
                            // vehicleProfile stays null when the company lookup reports an error.
                            if(getCompanyResp.Error == null) {
                                this.vehicleProfile = getCompanyResp.Company.Id.ToString();
                            } else
                            {
                                Tracer.TraceError("There was a problem getting Company from Product Profile Serivce - {0}", businessArea);
                            }


                            // Read only when the cached result succeeded. If this task reports an
                            // error, currentCentralProductInfo stays null and GetCurrentVehicle
                            // skips the VDA specifications.
                            SeldeVan.Waf.ProductService.Services.SystemTasks.GetCentralProductInformationResponse centralProductInfoResponse = ((SeldeVan.Waf.ProductService.Services.SystemTasks.GetCentralProductInformationResponse)response.TaskResponseList[1]);
                            if (centralProductInfoResponse.Error == null)
                            {
                                currentCentralProductInfo = centralProductInfoResponse.Product;
                            }

                        }
                        finally
                        {
                            try
                            {
                                serviceProduct.Close();
                            }
                            catch
                            { }
                        }
                        Tracer.TraceInformation("ProductId found - " + productInfoResponse.Product.ProductIdentifierValues.ProductId);
                    }
                    else
                    {
                        Tracer.TraceError("There was a problem matching the current vehicle's product information from the Product Service - {0}", productInfoResponse.Error.Description);
                    }
                }
                else
                {
                    Tracer.TraceError("There was a problem retrieving the current Product from the Product Service - {0}", response.Error.Description);
                }
            }
            finally
            {
                try
                {
                    service.Close();
                }
                catch
                { }
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Runs the whole lookup and maps the stored product data onto a SelectedVehicle. An
        /// exception during the lookup is logged and leaves currentVehicleId null, so the empty
        /// SelectedVehicle created first is returned. An exception while mapping is caught by the
        /// outer handler, which returns whatever object has been built so far.
        /// </summary>
        public SelectedVehicle GetCurrentVehicle()
        {
            SelectedVehicle selectedVehicle = null;
            string currentVehicleId = null;

            try
            {
                selectedVehicle = new SelectedVehicle();

                try
                {
                    userId = GetCurrentUserId();
                    GetUserLanguages(userId);
                    // Cleared before the lookup so a failed lookup cannot leave values from an
                    // earlier call on this instance.
                    currentProductInfo = null;
                    currentCentralProductInfo = null;
                    vehicleProfile = null;
                    GetProductInformation();
                    // When the product service reported an error, currentProductInfo is still null
                    // and this line throws; the catch below turns that into the default result.
                    currentVehicleId = currentProductInfo.ProductIdentifierValues.ProductId;                   
                }
                catch (Exception e)
                {
                    Tracer.TraceInformation("Error while attempting to retrieve the current vehicle - returning a default value: " + e.Message);
                }


                Tracer.TraceInformation("currentVehicleId: " + currentVehicleId);

                if (currentVehicleId != null)
                {
                    Tracer.TraceInformation("Populating currentVehicle object.");

                    // A fresh object replaces the default one once a product id is known.
                    selectedVehicle = new SelectedVehicle();
                    selectedVehicle.User = this.userId;
                    selectedVehicle.SelectionDate = currentProductInfo.DateTimeSelected;
                    Vehicle vehicle = new Vehicle();
                    // Chassis, registration number and VIN are copied only when present, leaving
                    // the vehicle's fields unset otherwise.
                    if (currentProductInfo.ProductIdentifierValues.ChassisId != null)
                    {
                        vehicle.ChassisId = new ChassisId();
                        vehicle.ChassisId.ChassisNumber = currentProductInfo.ProductIdentifierValues.ChassisId.ChassisNumber;
                        vehicle.ChassisId.ChassisSeries = currentProductInfo.ProductIdentifierValues.ChassisId.ChassisSeries;
                    }
                    
                    if (!string.IsNullOrEmpty(currentProductInfo.ProductIdentifierValues.RegNumber))
                    {
                        vehicle.LicenseNumber = currentProductInfo.ProductIdentifierValues.RegNumber;
                    }
                    vehicle.VehicleId = currentVehicleId;
                    if (!string.IsNullOrEmpty(currentProductInfo.ProductIdentifierValues.VIN))
                    {
                        vehicle.Vin = currentProductInfo.ProductIdentifierValues.VIN;
                    }
                    vehicle.VehicleProfile = this.vehicleProfile;
                    // Maps the electrical system architecture to a generation code: SPA gives "0",
                    // Compact "1", Hybrid "2" and Legacy "3", and any other value leaves an empty
                    // string. For example, a Hybrid product gets ProductGeneration "2".
                    String productGeneration = "";
                    if (currentProductInfo.ModelIdentifierValues.ElectricalSystem == ArchitectureType.SPA)
                    {
                        productGeneration = "0";
                    }
                    else if (currentProductInfo.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Compact)
                    {
                        productGeneration = "1";
                    }
                    else if (currentProductInfo.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Hybrid)
                    {
                        productGeneration = "2";
                    }
                    else if (currentProductInfo.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Legacy)
                    {
                        productGeneration = "3";
                    }
                    vehicle.ProductGeneration = productGeneration;
                    if (!string.IsNullOrEmpty(currentProductInfo.ModelIdentifierValues.MachineType))
                    {
                        vehicle.ProductCategory = currentProductInfo.ModelIdentifierValues.MachineType;
                    }
                    if (!string.IsNullOrEmpty(currentProductInfo.ModelIdentifierValues.Model))
                    {
                        vehicle.Product = currentProductInfo.ModelIdentifierValues.Model;
                    }

                    selectedVehicle.Vehicle = vehicle;

                    // VDA specifications are added only when the central product record was
                    // retrieved.
                    if (currentCentralProductInfo != null)
                    {
                        VdaSpecifications vdaSpecs = new VdaSpecifications();
                        vdaSpecs.VehicleSpecifications = new VehicleSpecificationType();
                        if (currentProductInfo.ProductIdentifierValues.ChassisId != null)
                        {
                            // If this conversion throws, the outer catch returns the vehicle with
                            // Vehicle set but without VdaSpecifications, because they are attached
                            // only afterwards.
                            vdaSpecs.VehicleSpecifications.chassisNo = Convert.ToInt32(currentProductInfo.ProductIdentifierValues.ChassisId.ChassisNumber);
                            vdaSpecs.VehicleSpecifications.chassisSerie = currentProductInfo.ProductIdentifierValues.ChassisId.ChassisSeries;
                        }
                        vdaSpecs.VehicleSpecifications.model = currentProductInfo.ModelIdentifierValues.Model;
                        vdaSpecs.VehicleSpecifications.VINNumber = currentProductInfo.ProductIdentifierValues.VIN;
                        // vdaSpecs is attached before its variants are filled; because it is the
                        // same object, the attached specifications still receive them.
                        selectedVehicle.VdaSpecifications = vdaSpecs;

                        // The array is sized to the variant count and filled in enumeration order,
                        // with i tracking the slot. For example, three variants fill slots 0, 1
                        // and 2, each with its variant id and family id.
                        vdaSpecs.VehicleSpecifications.variants = new VariantType[currentCentralProductInfo.Variants.Count];
                        int i = 0;
                        foreach (Variant variant in currentCentralProductInfo.Variants)
                        {
                            vdaSpecs.VehicleSpecifications.variants[i] = new VariantType();
                            vdaSpecs.VehicleSpecifications.variants[i].variantCode = variant.VariantId;
                            vdaSpecs.VehicleSpecifications.variants[i].variantFamily = variant.FamilyId;
                            i++;
                        }
                    }
                }
                return selectedVehicle;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e, "Error populating currentVehicle.");
                return selectedVehicle;
            }
        }
    }
}
