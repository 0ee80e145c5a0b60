using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.ServiceModel;
using BafServicesStandIn;
using ProductHistoryStandIn;
using ProductServiceStandIn;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ProductHistory.Services;
using SybeNia.Common.Entities;
using VcadsUiServiceStandIn;
using Xunit;

namespace ConcernReport.Tests
{
    /// <summary>
    /// The Baf services stand-in's directory, security, connectivity and reporting (in-process, on this test's ports,
    /// signed in online as workshop1), the product service stand-in on SampleProduct.xml, the product history stand-in
    /// with a current session of that product, and the VCADS Pro UI stand-in; shared by the tests of the collection.
    /// </summary>
    public sealed class ConcernReportFixture : IDisposable
    {
        private readonly CentralLoginStandIn.LoginServer login;
        private readonly ProductServiceStandIn.StandInHost product;
        private readonly ServiceHost history;
        private readonly ServiceHost vcads;

        public ConcernReportFixture()
        {
            WpfSignatures.Provide();
            // Mono's WCF finds a contract named in the config by scanning every loaded assembly's types, which fails on
            // the WPF part: the contracts' own assemblies answer first.
            AppDomain.CurrentDomain.TypeResolve += (sender, args) => new[] { typeof(BafServicesStandIn.StandInHost).Assembly, typeof(IProductHistoryReaderService).Assembly, typeof(Service<>).Assembly }
                .FirstOrDefault(assembly => assembly.GetType(args.Name) != null);

            Folder = Path.Combine(Path.GetTempPath(), "ConcernReportTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

            login = new CentralLoginStandIn.LoginServer(Path.Combine(baseDirectory, "LoginUsers.xml"), CentralLoginStandIn.Program.DefaultPrefix);
            login.Start();
            Host = new BafServicesStandIn.StandInHost();
            Host.Open();
            product = new ProductServiceStandIn.StandInHost(ProductDescription.Load(Path.Combine(baseDirectory, "SampleProduct.xml")), 28985);
            product.Open();
            var productHistory = new StandInProductHistoryService(Path.Combine(Folder, "SessionLog.xml"), Path.Combine(Folder, "Export"));
            productHistory.UpdateProductSession(new UpdateWorkOrderNoRequest
            {
                Product = new SeldeVan.Waf.ProductHistory.Services.Product { ProductId = new SeldeVan.Waf.Services.Common.ProductId { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = "A", ChassisNumber = "123456" }, Vin = "YV2A0000000123456" } },
                WorkOrderNo = "WO-5"
            });
            history = ProductHistoryStandIn.Program.CreateHost(productHistory, new Uri("http://127.0.0.1:28983/"));
            history.Open();
            File.Copy(Path.Combine(baseDirectory, "VcadsUiService.xml"), Path.Combine(Folder, "VcadsUiService.xml"));
            vcads = VcadsUiServiceStandIn.Program.CreateHost(new StandInVcadsUiService(Path.Combine(Folder, "VcadsUiService.xml"), Folder), new Uri("http://127.0.0.1:28984/"));
            vcads.Open();

            new Service<ISecurityService>(new BasicHttpBinding()).Proxy.LoginOnline(new LoginRequest { UserID = "workshop1", Password = "workshop1", AuthenticationMethod = AuthenticationMethod.StaticPassword });
        }

        public BafServicesStandIn.StandInHost Host { get; private set; }

        public string Folder { get; private set; }

        public void Dispose()
        {
            vcads.Close();
            history.Close();
            product.Dispose();
            Host.Dispose();
            login.Dispose();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Concern report services")]
    public class ConcernReportCollection : ICollectionFixture<ConcernReportFixture>
    {
    }

    /// <summary>The shell's state provider (044's single instance, as the shell holds it in its own process).</summary>
    public class LocalStateProviderFactory : IStateProviderFactory
    {
        public static IStateProvider Instance
        {
            get { return (IStateProvider)typeof(StateProvider).GetProperty("Instance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
        }

        public IStateProvider GetProvider(out bool isSubscriptionSupported)
        {
            isSubscriptionSupported = true;
            return Instance;
        }

        public IStateReporter GetReporter() { return Instance; }

        public IStateReporterAsync GetAsyncReporter() { return Instance; }

        public IStateRetriever GetRetriever() { return Instance; }

        public IStatePublisher GetPublisher() { return Instance; }
    }

    /// <summary>The SybeNia user store's answers for workshop1 (user profile, partner, client).</summary>
    public class UserStoreDouble : IUser, IPartner, IClient
    {
        public string GetLanguage(string userId) { return "English"; }

        public UserProfile GetProfile(string userId)
        {
            return new UserProfile { UserID = userId, FirstName = "Anna", LastName = "Berg", Email = "anna.berg@example.com", Phone = "+46 31 000000" };
        }

        public string GetPartnerId(string userId) { return "D1"; }

        public string DetermineBusinessAreaForCurrentUser() { return "MACK"; }

        public string GetClientId() { return "C-77"; }
    }

    /// <summary>
    /// Mono has no WPF: the view model re-queries its commands through PresentationCore's CommandManager and its
    /// offline message box derives from PresentationFramework's Window. This gives the loader an empty CommandManager
    /// and Window so the view model's non-WPF logic can run. Nothing here shows a window.
    /// </summary>
    internal static class WpfSignatures
    {
        private static Assembly presentationCore;
        private static Assembly presentationFramework;

        static WpfSignatures()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                switch (new AssemblyName(args.Name).Name)
                {
                    case "PresentationCore":
                        return presentationCore ?? (presentationCore = Build("PresentationCore", module =>
                        {
                            var type = module.DefineType("System.Windows.Input.CommandManager", TypeAttributes.Public | TypeAttributes.Class);
                            type.DefineMethod("InvalidateRequerySuggested", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes)
                                .GetILGenerator().Emit(OpCodes.Ret);
                            type.CreateType();
                        }));
                    case "PresentationFramework":
                        return presentationFramework ?? (presentationFramework = Build("PresentationFramework", module =>
                            module.DefineType("System.Windows.Window", TypeAttributes.Public | TypeAttributes.Class).CreateType()));
                    default:
                        return null;
                }
            };
        }

        internal static void Provide()
        {
        }

        private static Assembly Build(string name, Action<ModuleBuilder> define)
        {
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Run);
            define(assembly.DefineDynamicModule(name));
            return assembly;
        }
    }
}
