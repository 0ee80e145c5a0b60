/*
 * Reads the current Windows telephony dialing location (name, area code and country) from the
 * local machine registry, or holds values passed in directly. Refresh reads the CurrentID value
 * under the Locations key and walks its subkeys to the one whose numeric suffix matches. It then
 * turns the stored country number into a name through the Country List key. Only Refresh sets
 * IsAvailable, and only when both a name and an area code were found.
 */
using System;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities
{
    public class DialUpLocation
    {
        private const string DialUpLocationsRegistry = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Telephony\\Locations";
        private const string CountryListRegistry = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Telephony\\Country List";
        private const string CurrentIdValueName = "CurrentID";
        private const string Separator = @"\";

        public string Name { get; protected set; }
        public string Country { get; protected set; }
        public string AreaCode { get; protected set; }
        public bool IsAvailable { get; protected set; }

        public DialUpLocation()
        {
            this.Refresh();
        }

        /// <summary>
        /// Empty strings are rejected just like null ones. IsAvailable is not set here and stays
        /// false.
        /// </summary>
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

            Name = name;
            Country = country;
            AreaCode = areaCode;
        }

        public void Refresh()
        {
            Tracer.TraceVerboseEntered();

            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(DialUpLocationsRegistry))
            {
                if (registry == null)
                {
                    // Refresh fails outright when the Locations key is absent, so the
                    // parameterless constructor throws in that case.
                    throw new InvalidOperationException("Selected Windows Registry keys are missing.");
                }

                object currentIdValue = registry.GetValue(CurrentIdValueName);
                // A missing or non-DWORD CurrentID leaves every property unset and IsAvailable
                // false.
                if (currentIdValue is int)
                {
                    int currentId = (int)currentIdValue;

                    string[] locationRegistries = registry.GetSubKeyNames();
                    foreach (string location in locationRegistries)
                    {
                        string registryPath = this.GetRegistryPath(DialUpLocationsRegistry, location);
                        using (RegistryKey locationData = Registry.LocalMachine.OpenSubKey(registryPath))
                        {
                            try
                            {
                                // Drops the first eight characters of the subkey name, so
                                // Location3 gives 3. A name shorter than eight characters throws
                                // ArgumentOutOfRangeException, which is traced below before the
                                // loop moves to the next subkey.
                                string idValue = location.Substring(8);
                                if (Convert.ToInt32(idValue) == currentId && locationData != null)
                                {
                                    // Found
                                    this.Name = (string)locationData.GetValue("Name");
                                    this.AreaCode = (string)locationData.GetValue("AreaCode");
                                    // If the Country value is missing, unboxing null to int throws
                                    // NullReferenceException. The catch below traces it and the
                                    // loop moves to the next subkey.
                                    this.Country = this.GetCountryName((int)locationData.GetValue("Country"));
                                    this.IsAvailable = !string.IsNullOrEmpty(this.Name) && !string.IsNullOrEmpty(this.AreaCode);
                                    break;
                                }
                            }
                            catch (NullReferenceException ex)
                            {
                                Tracer.TraceException(ex);
                            }
                            catch (ArgumentOutOfRangeException ex)
                            {
                                Tracer.TraceException(ex);
                            }
                        }
                    }
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        private string GetCountryName(int countryId)
        {
            string result = null;

            // Example: country id 1 is looked up under Country List\1. A missing key gives a null
            // name.
            string registryPath = this.GetRegistryPath(CountryListRegistry, countryId.ToString());
            using (RegistryKey countryData = Registry.LocalMachine.OpenSubKey(registryPath))
            {
                if (countryData != null)
                {
                    result = (string)countryData.GetValue("Name");
                }
            }

            return result;
        }

        /// <summary>
        /// Joins a key path and a child name with a backslash, so Locations plus Location3 gives
        /// Locations\Location3.
        /// </summary>
        private string GetRegistryPath(string registryKey, string valueName)
        {
            System.Text.StringBuilder path = new System.Text.StringBuilder(registryKey);

            path.Append(DialUpLocation.Separator);
            path.Append(valueName);

            return path.ToString();
        }
    }
}
