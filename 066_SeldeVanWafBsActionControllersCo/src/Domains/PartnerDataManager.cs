/*
 * Lazily fetches the partner's business areas and settings from the partner data service and
 * caches each one until Refresh is called. Each public property checks its own initialized flag
 * and calls a private fetch method on first read. It stores the result, even a null one, so later
 * reads make no service call. The service proxy is resolved lazily from ServiceFactory and dropped
 * when a new factory is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.ServiceModel;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BsActionControllers.Common.Proxies;

namespace SeldeVan.Waf.BsActionControllers.Common.Domains
{
    internal class PartnerDataManager : DomainManagerBase
    {
        private IService<IPartnerDataService> partnerDataService;
        private static PartnerDataManager instance;

        /// <summary>
        /// A separate flag is used instead of a null check so that a null result from a failed
        /// fetch is also cached and not retried on every read.
        /// </summary>
        private bool isPartnerBusinessAreasInitialized;
        private string[] partnerBusinessAreas;
        private bool isPartnerSettingsInitialized;
        private StringDictionary partnerSettings;

        protected IService<IPartnerDataService> PartnerDataService
        {
            get { return partnerDataService ?? (partnerDataService = ServiceFactory.GetService<IPartnerDataService>()); }
        }

        public static PartnerDataManager Instance
        {
            get { return instance ?? (instance = new PartnerDataManager()); }
        }


        public string[] PartnerBusinessAreas
        {
            get
            {
                if (!isPartnerBusinessAreasInitialized)
                {
                    partnerBusinessAreas = GetPartnerBusinessAreas();
                    isPartnerBusinessAreasInitialized = true;
                }

                return partnerBusinessAreas;
            }
        }

        public StringDictionary PartnerSettings
        {
            get
            {
                if (!isPartnerSettingsInitialized)
                {
                    partnerSettings = GetPartnerSettings();
                    isPartnerSettingsInitialized = true;
                }

                return partnerSettings;
            }
        }


        protected PartnerDataManager()
        {
        }

        public override void SetServiceFactory(IServiceFactory factory)
        {
            // Dropping the cached service makes the next PartnerDataService read call GetService
            // on the newly set factory instead of keeping the proxy from the old one.
            this.partnerDataService = null;
            base.SetServiceFactory(factory);
        }

        public override void Refresh()
        {
            // Only the flags are cleared; the old values stay in place until the next property
            // read replaces them with a fresh fetch.
            this.isPartnerBusinessAreasInitialized = false;
            this.isPartnerSettingsInitialized = false;
        }

        private string[] GetPartnerBusinessAreas()
        {
            try
            {
                PartnerRequest request = new PartnerRequest();
                BusinessAreas response = this.PartnerDataService.Proxy.GetBusinessAreas(request);
                if (response != null)
                {
                    List<string> partnerList = new List<string>();
                    // Skips null or empty areas and keeps the first occurrence of each name in
                    // response order, so areas A, empty, B, A give the array [A, B].
                    response.Cast<BusinessArea>().Where(ba => !string.IsNullOrEmpty(ba.Area)).ToList().ForEach(ba =>
                    {
                        if (!partnerList.Contains(ba.Area)) partnerList.Add(ba.Area);
                    });

                    return partnerList.ToArray();
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            // Reached when the service returns null or the call throws; the property caches this
            // null until Refresh.
            return null;
        }

        private StringDictionary GetPartnerSettings()
        {
            try
            {
                PartnerRequest request = new PartnerRequest();
                PartnerSettings response = this.PartnerDataService.Proxy.GetPartnerSettings(request);
                if (response != null)
                {
                    StringDictionary settings = new StringDictionary();
                    // Settings whose value StringHelper reports as empty are dropped. For repeated
                    // IDs the first value wins, and because StringDictionary keys are
                    // case-insensitive, IDs that differ only in case count as repeats.
                    response.Cast<PartnerSetting>().Where(ps => !SeldeVan.Baf.Utility.Helpers.StringHelper.IsNullOrEmpty(ps.Value)).ToList().ForEach(ps =>
                    {
                        if (!settings.ContainsKey(ps.ID)) settings.Add(ps.ID, ps.Value);
                    });

                    return settings;
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return null;
        }
    }
}
