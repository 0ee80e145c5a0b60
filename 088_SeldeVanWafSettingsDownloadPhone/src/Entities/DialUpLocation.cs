using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Entities
{
	/// <summary>
	/// Win32 Dial-Up Locations
	/// </summary>
	public class DialUpLocation
	{
		#region Private Constants

		private const string DialUpLocationsRegistry = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Telephony\\Locations";
		private const string CountryListRegistry = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Telephony\\Country List";
		private const string CurrentIdValueName = "CurrentID";
		private const string Separator = "\\";

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the Name
		/// </summary>
		public string Name
		{
			get;
			protected set;
		}

		/// <summary>
		/// Gets or sets the Country
		/// </summary>
		public string Country
		{
			get;
			protected set;
		}

		/// <summary>
		/// Gets or sets the AreaCode
		/// </summary>
		public string AreaCode
		{
			get;
			protected set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the location settings are available.
		/// </summary>
		public bool IsAvailable
		{
			get;
			protected set;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DialUpLocation class.
		/// </summary>
		public DialUpLocation()
		{
			this.Refresh();
		}

		/// <summary>
		/// Initializes a new instance of the DialUpLocation class.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="country"></param>
		/// <param name="areaCode"></param>
		public DialUpLocation(string name, string country, string areaCode)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException("name");
			}

			if (string.IsNullOrEmpty(country))
			{
				throw new ArgumentNullException("country");
			}

			if (string.IsNullOrEmpty(areaCode))
			{
				throw new ArgumentNullException("areaCode");
			}

			this.Name = name;
			this.Country = country;
			this.AreaCode = areaCode;
		}

		#endregion

		#region Public Method

		/// <summary>
		/// Refreshes the Dial-Up Location data from the Windows registry.
		/// </summary>
		public void Refresh()
		{
			// Get Dial-Up Locations key
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(DialUpLocationsRegistry);
			if (registryKey == null)
			{
				throw new InvalidOperationException("Selected Windows Registry keys are missing.");
			}

			// Get Dial-Up Location's ID
			int currentLocationId = (int)registryKey.GetValue(CurrentIdValueName);

			// Get all Dial-Up Location's subkey names
			string[] subkeyNames = registryKey.GetSubKeyNames();
			if (subkeyNames == null)
			{
				throw new InvalidOperationException("Selected Windows Registry keys are missing.");
			}

			// Find matching Dial-Up Location to selected ID
			foreach (string valueName in subkeyNames)
			{
				// Create registry path
				string registryPath = GetRegistryPath(DialUpLocationsRegistry, valueName);

				// Get SubKey
				if (registryKey != null)
				{
					registryKey.Close();
				}
				registryKey = Registry.LocalMachine.OpenSubKey(registryPath);

				// Compare to current Dial-Up Location ID
				string subkeyIdPart = valueName.Substring(8);
				int subkeyId = Convert.ToInt32(subkeyIdPart);
				if (subkeyId == currentLocationId)
				{
					// Read values
					this.Name = (string)registryKey.GetValue("Name");
					this.AreaCode = (string)registryKey.GetValue("AreaCode");
					this.Country = GetCountryName((int)registryKey.GetValue("Country"));
					this.IsAvailable = true;

					// All set, exit foreach.
					break;
				}
			}

			// Close key
			if (registryKey != null)
			{
				registryKey.Close();
			}
		}

		#endregion

		#region Private Helper Methods

		/// <summary>
		/// Returns the name of the selected country Id
		/// </summary>
		private string GetCountryName(int countryId)
		{
			string countryName = null;

			// Create registry path
			string registryPath = GetRegistryPath(CountryListRegistry, countryId.ToString());

			// Get SubKey
			RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(registryPath);

			// Read values
			if (registryKey != null)
			{
				countryName = (string)registryKey.GetValue("Name");
				registryKey.Close();
			}

			return countryName;
		}

		/// <summary>
		/// Returns a combined registry key and value name
		/// </summary>
		private string GetRegistryPath(string registryKey, string valueName)
		{
			StringBuilder registryBuilder = new StringBuilder(registryKey);
			registryBuilder.Append(Separator);
			registryBuilder.Append(valueName);

			return registryBuilder.ToString();
		}

		#endregion
	}
}
