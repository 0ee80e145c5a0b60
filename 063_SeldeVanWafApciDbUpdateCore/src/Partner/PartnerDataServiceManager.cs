/*
 * Turns a user id into partner facts by asking the partner data service proxy, which the
 * ServiceManager base supplies as Service.Proxy. Each method wraps the id in a new PartnerRequest,
 * makes one proxy call and flattens the reply into plain strings. No state is kept between calls,
 * and the calls need no set order.
 */
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SybeNia.Common.Entities; 
using SybeNiaWcfServiceLibrary;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Partner
{
    class PartnerDataServiceManager : ServiceManager<IPartnerDataService>, IPartnerDataServiceManager
    {
        public PartnerDataServiceManager(IServiceFactory factory) : base(factory)
        {}

        public string GetPartnerId(string userId)
        {
            Tracer.TraceVerboseEntered();          
            var response = new PartnerRequest { UserID = userId };       
            PartnerProfile result = Service.Proxy.GetPartnerProfile(response);
            Tracer.TraceVerboseLeaving();
           
            // A null profile from the proxy would throw a NullReferenceException here.
            return result.PartnerId;
        }

        public IEnumerable<string> GetBusinessAreas(string userId)
        {
            Tracer.TraceVerboseEntered();
            var response = new PartnerRequest { UserID = userId };
            var businessAreaCollection = new List<string>();
            BusinessAreas result = Service.Proxy.GetBusinessAreas(response);
            // Only the Area of each entry is copied, in the order the service returns them, and
            // duplicates are kept.
            for (int i = 0; i < result.Count; i++)
            {
                businessAreaCollection.Add(result[i].Area);
            }
            Tracer.TraceVerboseLeaving();

            return businessAreaCollection;
        }

        public IEnumerable<string> GetLanguages(string userId)
        {
            Tracer.TraceVerboseEntered();
            var response = new PartnerRequest { UserID = userId };
            var languages = new List<string>();
            PartnerSettings result = Service.Proxy.GetPartnerSettings(response);
            foreach (PartnerSetting setting in result)
            {
                // The prefix test ignores case because the ID is uppercased first, so "language2"
                // or "LanguageDefault" both match; a null ID would throw.
                if (setting.ID.ToUpper().StartsWith("LANGUAGE"))
                {
                    languages.Add(setting.Value);
                }
            }
            Tracer.TraceVerboseLeaving();

            return languages;
        }
    }
}
