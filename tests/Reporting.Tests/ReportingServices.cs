using System;
using System.Linq;
using System.ServiceModel;
using BafServicesStandIn;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using Xunit;

namespace Reporting.Tests
{
    /// <summary>
    /// The Baf services stand-in's directory, security and reporting services, opened in-process on the ports of this
    /// test's App.config, and the partner data double; shared by every test class of the collection (one after another).
    /// </summary>
    public sealed class ReportingServicesFixture : IDisposable
    {
        private readonly ServiceHost partnerData;
        private readonly CentralLoginStandIn.LoginServer login;

        public ReportingServicesFixture()
        {
            // Mono's WCF finds a contract named in the config by scanning every loaded assembly's types, which fails on
            // the WPF parts (no PresentationFramework under Mono): the contracts' own assemblies answer first.
            AppDomain.CurrentDomain.TypeResolve += (sender, args) => new[] { typeof(StandInHost).Assembly, typeof(IPartnerDataService).Assembly, typeof(SeldeVan.Baf.Utility.ServiceContracts.Helpers.Service<>).Assembly }
                .FirstOrDefault(assembly => assembly.GetType(args.Name) != null);
            login = new CentralLoginStandIn.LoginServer(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginUsers.xml"), CentralLoginStandIn.Program.DefaultPrefix);
            login.Start();
            Host = new StandInHost();
            Host.Open();
            partnerData = new ServiceHost(new PartnerDataDouble());
            partnerData.Open();
        }

        public StandInHost Host { get; private set; }

        public void Dispose()
        {
            partnerData.Close();
            Host.Dispose();
            login.Dispose();
        }
    }

    [CollectionDefinition("Reporting services")]
    public class ReportingServicesCollection : ICollectionFixture<ReportingServicesFixture>
    {
    }

    /// <summary>The partner of the signed-in user: business areas VTC, MACK and UD; main business area MACK.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class PartnerDataDouble : IPartnerDataService
    {
        public PartnerProfile GetPartnerProfile(PartnerRequest request)
        {
            return new PartnerProfile("P1", "Workshop", "Active", "SE", "MACK", 0, "D1");
        }

        public PartnerSettings GetPartnerSettings(PartnerRequest request)
        {
            throw new NotSupportedException();
        }

        public BusinessAreas GetBusinessAreas(PartnerRequest request)
        {
            var areas = new BusinessAreas();
            foreach (var area in new[] { "VTC", "MACK", "UD" })
            {
                areas.Add(new BusinessArea { Area = area });
            }
            return areas;
        }
    }
}
