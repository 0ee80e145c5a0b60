using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.Configuration;
using SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper.Factories
{
	/// <summary>
	/// Base Unity Factory.
	/// </summary>
	public abstract class UnityFactoryBase
	{
		private static readonly Dictionary<string, Dictionary<string, ServiceWrapperUnityContainer>> Containers = new Dictionary<string, Dictionary<string, ServiceWrapperUnityContainer>>();
		private string unityConfigFullFileName;

		/// <summary>
		/// Creates a new instance of the <see cref="UnityFactoryBase"/> class.
		/// </summary>
		/// <param name="unityFullFilePath">The full path to the unity container file.</param>
		protected UnityFactoryBase(string unityFullFilePath = null)
		{
			if (!string.IsNullOrWhiteSpace(unityFullFilePath))
			{
				this.InitializeUnityContainers(unityFullFilePath);
			}
		}

		/// <summary>
		/// Gets the specified unity container.
		/// </summary>
		/// <param name="containerName">Name of the container.</param>
		/// <returns>The specified unity container.</returns>
		/// <exception cref="SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions.UnityConfigurationException">Wasn't able to find the unity container in the initialized config file.</exception>
		protected ServiceWrapperUnityContainer GetUnityContainer(string containerName)
		{
			try
			{
				return UnityFactoryBase.Containers[this.unityConfigFullFileName][containerName];
			}
			catch (KeyNotFoundException keyNotFoundException)
			{
				throw new UnityConfigurationException("Unity container '" + containerName + "' was NOT found in config file '" + this.unityConfigFullFileName + "'. Please make sure to Initialize this class using 'UnityFactoryBase.InitializeUnityContainers(unityConfigFileLocation)'.", keyNotFoundException);
			}
		}

		/// <summary>
		/// Initializes the unity containers.
		/// </summary>
		/// <param name="unityFullDirPath">Full Path to directory containing the unity file.</param>
		/// <param name="unityFileName">file name.</param>
		protected void InitializeUnityContainers(string unityFullDirPath, string unityFileName)
		{
			this.InitializeUnityContainers(Path.Combine(unityFullDirPath, unityFileName));
		}

		/// <summary>
		/// Initializes the unity containers.
		/// </summary>
		/// <param name="unityFullFileName">Full Name of the unity file.</param>
		/// <exception cref="SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions.UnityConfigurationException">
		/// If the unity configuration file can not be found or a container can not be configured.
		/// </exception>
		protected void InitializeUnityContainers(string unityFullFileName)
		{
			this.unityConfigFullFileName = unityFullFileName;
			if (Containers.ContainsKey(unityFullFileName))
			{
				return; // Already initialized.
			}

			var configMap = new ExeConfigurationFileMap { ExeConfigFilename = unityFullFileName };

			if (!File.Exists(configMap.ExeConfigFilename))
			{
				throw new UnityConfigurationException("Can NOT find the required unity configuration file: '" + configMap.ExeConfigFilename + "'.");
			}

			System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(
				configMap,
				ConfigurationUserLevel.None);

			var configurationSection = (UnityConfigurationSection)config.GetSection("unity");

			var containerLookup = new Dictionary<string, ServiceWrapperUnityContainer>();
			foreach (ContainerElement element in configurationSection.Containers)
			{
				try
				{
					var unityContainer = new ServiceWrapperUnityContainer();
					configurationSection.Configure(unityContainer, element.Name);
					containerLookup.Add(element.Name, unityContainer);
				}
				catch (ResolutionFailedException ex)
				{
					throw new UnityConfigurationException("There is some configuration problem in '" + configMap.ExeConfigFilename + "'.", ex);
				}
			}

			Containers.Add(unityFullFileName, containerLookup);
		}

		/// <summary>
		/// Gets the full path for the current executing assembly's location.
		/// </summary>
		/// <exception cref="SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions.UnityConfigurationException">
		/// Something went wrong getting the location of the
		/// <c>Assembly.GetExecutingAssembly().Location</c>.
		/// </exception>
		/// <returns>Full Path to the current executing assembly's location.</returns>
		protected virtual string GetExecutingAssemblyLocation()
		{
			var directoryInfo = new FileInfo(this.GetType().Assembly.Location).Directory;
			if (directoryInfo == null)
			{
				throw new UnityConfigurationException("DirectoryInfo for 'Assembly.GetExecutingAssembly().Location' is null. Executing Assembly: '" + Assembly.GetExecutingAssembly() + "'.");
			}

			return directoryInfo.FullName;
		}
	}
}
