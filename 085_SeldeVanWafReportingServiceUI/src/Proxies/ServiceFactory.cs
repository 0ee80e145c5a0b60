/*
 * Hands out service proxies for the security, reporting and user-data contracts, all over a basic
 * HTTP binding named in the settings. Security and reporting proxies come from a fresh Unity
 * container on each call. That container is loaded from a file beside the executing assembly, and
 * the binding and a callback context are registered in it before IService<T> is resolved. Every
 * call yields a new proxy, which the caller closes.
 */
using System.Configuration;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SybeNiaWcfServiceLibrary;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.ReportingService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.ReportingService.Ui.Proxies
{
  public class ServiceFactory : IServiceFactory
  {
    public IService<ISecurityService> GetSecurityService()
    {
      return GetService<ISecurityService>(CreateBasicHttpBinding());
    }

    public IService<IReportingService> GetReportingService()
    {
      return GetService<IReportingService>(CreateBasicHttpBinding());
    }

    public IService<IUserDataService> GetUserDataService()
    {
      // Built directly, not through the Unity file.
      return new Service<IUserDataService>(CreateBasicHttpBinding());
    }

    private static Binding CreateBasicHttpBinding()
    {
      return new BasicHttpBinding(UI.Properties.Settings.Default.BasicHttpBindingConfiguration);
    }

    private static IService<T> GetService<T>(Binding binding)
    {
      return GetService<T>(binding, null);
    }

    private static IService<T> GetService<T>(Binding binding, InstanceContext context)
    {
      var service = InstantiateService<IService<T>>(context, binding);
      return service;
    }

    private static T InstantiateService<T>(InstanceContext callbackInstance, Binding binding)
    {
      var container = GetUnityContainer();
      try
      {
        container.RegisterInstance(binding);
        // With no callback, a placeholder context over an empty object is registered and the bool
        // below is true, so a bool constructor argument tells whether a real callback was given.
        container.RegisterInstance(callbackInstance ?? new InstanceContext(new object()));
        container.RegisterInstance(callbackInstance == null);
        return container.Resolve<T>();
      }
      catch (ResolutionFailedException ex)
      {
        // Unity resolution errors are rewrapped here; a missing configuration file has already
        // failed earlier with FileNotFoundException.
        throw new ServiceFactoryException("Resolution Failed. Check Unity File", ex);
      }
    }

    private static IUnityContainer GetUnityContainer()
    {
      var execMap = new ExeConfigurationFileMap
      {
        ExeConfigFilename = Path.Combine(new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName,
                                         UI.Properties.Settings.Default.UnityConfigurationFile)
      };
      // Checked up front so the error carries the full path instead of surfacing later from the
      // configuration loader.
      if (!File.Exists(execMap.ExeConfigFilename))
      {
        throw new FileNotFoundException(execMap.ExeConfigFilename);
      }
      var config = ConfigurationManager.OpenMappedExeConfiguration(execMap, ConfigurationUserLevel.None);
      var container = new UnityContainer();
      var section = (UnityConfigurationSection) config.GetSection("unity");
      section.Containers["ReportingService"].Configure(container);

      return container;
    }
  }
}
