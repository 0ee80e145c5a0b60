/*
 * Builds the text for the about view's general information and included versions sections. Setting
 * ProductName drives all of it. It first loads the APCI and APCI+ version lists through
 * ProductManager, then formats the general info, then the included versions; both formatting steps
 * read the lists the load stored. Tool version, feature build and install date come from the
 * registry, and installed packages come from the version provider. Development-only entries appear
 * only on a development installation for a user with developer permissions. Failures are traced or
 * swallowed, so the view shows whatever text was built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.Waf.About.Domains;
using SeldeVan.Waf.About.Domains.User;
using SeldeVan.Waf.About.Resources;
using SeldeVan.Waf.Utility.ServiceHelpers;
using SeldeVan.Waf.Utility.VersionProvider;

namespace SeldeVan.Waf.About.Presenters
{
    /// <summary>
    /// Presenter for AboutView
    /// </summary>
    /// <remarks>
    /// Created date 07-10-03-14 09:49
    /// ------- Unit Test Information ---------
    /// Changed date  07-10-03-14 09:49
    /// </remarks>
    public class AboutPresenter
    {
        #region Construction
                
        public AboutPresenter()
        {
            // Supplies DevInstallation and InstallationType, which decide which database entries
            // and packages are shown.
            this.InstallationTypeMgr = new InstallationTypeManager();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Fills apciData and apciPlusData for the later populate steps. If the second call throws,
        /// apciData is kept and apciPlusData stays as it was, and any section whose list is null is
        /// skipped.
        /// </summary>
        private void UpdateDatabaseInformation()
        {
            try
            {
                IProductManager productManager = new ProductManager();
                
                this.apciData = productManager.GetAPCIDataInformation(DBVariant.APCI);
                this.apciPlusData = productManager.GetAPCIDataInformation(DBVariant.APCIPlus);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not get database version information");
            }
            
            
        }

        private void PopulateIncludedVersions()
        {
            try
            {
                // Entries of type OtD are listed only when both flags are true; every other entry
                // is always listed.
                bool isDeveloper = IsDeveloper();
                bool DevInstallation = InstallationTypeMgr.DevInstallation;

                List<string> checklist = GetChecklist();

                string versions = "";

                if (this.apciData != null)
                {
                    foreach (var item in this.apciData)
                    {
                        if (item.Type == DBType.OtD)
                        {
                            if (DevInstallation && isDeveloper)
                            {
                                // OtD entries are labelled "-M" and all others "-A". For example,
                                // an OtA entry with VersionValue "5" gives the line "APCI (-A) 5".
                                versions += "APCI (-M) " + item.VersionValue + Environment.NewLine;
                            }
                        }
                        else
                        {
                            versions += "APCI (-A) " + item.VersionValue + Environment.NewLine;
                        }
                    }
                }

                if (this.apciPlusData != null)
                {
                    foreach (var item in this.apciPlusData)
                    {
                        if (item.Type == DBType.OtD)
                        {
                            if (DevInstallation && isDeveloper)
                            {
                                versions += "APCI+ (-M) " + item.VersionValue + Environment.NewLine;
                            }
                        }
                        else
                        {
                            versions += "APCI+ (-A) " + item.VersionValue + Environment.NewLine;
                        }
                    }
                }

                IVersionProvider versionProvider = VersionProviderFactory.GetVersionProvider();
                VersionInformation versionInformation = versionProvider.GetInstalledVersionInformation();

                if (versionInformation != null)
                {
                    // Sorted by RegistryName so the output order does not depend on the provider's
                    // order.
                    IEnumerable <Package> installedPackages = versionInformation.Package.OrderBy(x => x.RegistryName);

                    foreach (Package package in installedPackages)
                    {

                        // Only packages named in the checklist for the current installation type
                        // appear; an unknown type gives an empty checklist and no package lines.
                        if (checklist.Contains(package.RegistryName))
                        {
                            // ToUpper makes the match case-insensitive, so an install condition
                            // such as "dev" also counts as development-only.
                            if (package.InstallCondition.ToUpper().Contains("DEV"))
                            {
                                if (DevInstallation && isDeveloper)
                                {
                                    versions += string.Format("{0} {1}{2}", package.RegistryName, package.Version, Environment.NewLine);
                                }
                            }
                            else
                            {
                                versions += string.Format("{0} {1}{2}", package.RegistryName, package.Version, Environment.NewLine);
                            }
                        }
                    }
                }

                // Reached only if nothing above threw; otherwise the empty catch leaves the
                // previous text in place.
                this.includedVersions.IncludedVersionsAsString = versions;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true if the current user has development chassis permission, or failing that
        /// design chassis permission. Any exception, such as an unknown user, yields false. Each
        /// call creates a new authorizer and checks again.
        /// </summary>
        public bool IsDeveloper()
        {
            Tracer.TraceVerboseEntered();

            bool returnValue = false;
           
            try
            {
                string userId = UserManager.Instance.CurrentUserId;

                IUserAuthorization _userAuthorizer = new UserAuthorizationWelvolio();
                returnValue = _userAuthorizer.DevelopmentChassisPermission(userId);
                
                if (returnValue == false)
                {
                    returnValue = _userAuthorizer.DesignChassisPermission(userId);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Impossible to determine user type, returning false");
            }

            Tracer.TraceVerboseLeaving(returnValue);

            return returnValue;
        }

        /// <summary>
        /// Gets the checklist.
        /// </summary>
        /// <returns></returns>
        private List<string> GetChecklist()
        {
            // Each setting is a comma-separated list, split without trimming, so " B" in "A, B"
            // keeps its space and would not match a registry name "B".
            switch (this.InstallationTypeMgr.InstallationType)
            {
                case "Core":
                    return new List<string>(Properties.Settings.Default.Core.Split(new Char[] { ',' }));
                case "Lite":
                    return new List<string>(Properties.Settings.Default.Lite.Split(new Char[] { ',' }));
                case "Full":
                    return new List<string>(Properties.Settings.Default.Full.Split(new Char[] { ',' }));
                default:
                    return new List<string>();
            }
        }

        #region Populate

        private void PopulateGeneralInfo(string productName)
        {
            try
            {
                StringBuilder generalInformationSB = new StringBuilder();

                UiActionControl actControl = new UiActionControl();
                bool isDeveloper = IsDeveloper();
               
                // Precedence: the passed name, then the action control's application name if the
                // control is available and the name is non-empty, and otherwise no product line at
                // all.
                string applicationProductName = !string.IsNullOrEmpty(productName) ?
                    productName :
                    actControl.IsAvailable && !string.IsNullOrEmpty(actControl.ApplicationName) ?
                        actControl.ApplicationName : null;

                if (applicationProductName != null)
                {
                    generalInformationSB.AppendLine(string.Format("{0}: {1}", AboutTexts.strProduct, applicationProductName));
                }

                generalInformationSB.AppendLine(string.Format("{0}: {1}", AboutTexts.strVersion, GetVersion()));

                string featureBuild = GetFeatureBuild();

                // The feature build line and the IsFeatureBuild flag are set only when the
                // registry holds a non-empty Feature value; the flag is never reset to false here.
                if (!string.IsNullOrEmpty(featureBuild))
                {
                    generalInformationSB.AppendLine(string.Format("{0}: {1}", "Feature Build", featureBuild));
                    this.generalInformation.IsFeatureBuild = true;
                }
                
                AboutUser user = UserManager.Instance.CurrentUser;

                // Users for whom IsRMIUser is true are identified by email and all others by user
                // id.
                generalInformationSB.AppendLine(string.Format("{0}: {1}", AboutTexts.strUserID, (user.IsRMIUser) ? user.UserEmail : user.UserId));
                // Uses the same development test as the included versions, so the database label
                // matches the entries listed.
                generalInformationSB.AppendLine(string.Format("{0}: {1}", AboutTexts.strDatabase, (this.InstallationTypeMgr.DevInstallation && isDeveloper) ? AboutTexts.strDevelopment : AboutTexts.strStandard));

                // The blank line separates user details from the dates block.
                generalInformationSB.AppendLine();

                generalInformationSB.AppendLine(string.Format("{0}: {1}",AboutTexts.strLastUpdated, GetInstallDate()));

                if (this.apciData != null)
                {
                    generalInformationSB.AppendLine(GetDatabaseUpdateInformation(this.apciData, false));
                }
                
                if (this.apciPlusData != null)
                {
                    generalInformationSB.AppendLine(GetDatabaseUpdateInformation(this.apciPlusData, true));
                }

                // If an exception occurs earlier, the partly built text is discarded and the
                // previous GeneralInfoAsString is kept.
                this.generalInformation.GeneralInfoAsString = generalInformationSB.ToString();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not populate general information");
            }
            
        }

        private string GetDatabaseUpdateInformation(IEnumerable<APCIDataInformation> information, bool isApciPlus)
        {
            bool isDeveloper = IsDeveloper();
            // Only one date is shown per database: the OtD entry for a developer on a development
            // installation, otherwise the OtA entry.
            DBType dbType = this.InstallationTypeMgr.DevInstallation && isDeveloper ? DBType.OtD : DBType.OtA;
           

            // Takes the first entry of that type; when none exists, aciInfo is null and the date
            // shows as "-".
            var aciInfo = information.FirstOrDefault(d => d.Type == dbType);
           
            return string.Format("{0}: {1} {2}", AboutTexts.strLastUpdated, GetApciLabel(isApciPlus, dbType), GetLastUpdatedAsString(aciInfo));
        }

        private static string GetApciLabel(bool isApciPlus, DBType dbType)
        {
            // For example, isApciPlus true with OtD gives "APCI+ (-M)", and false with OtA gives
            // "APCI (-A)".
            return string.Format("{0} (-{1})", isApciPlus ? "APCI+" : "APCI", dbType == DBType.OtD ? "M" : "A");
        }

        private static string GetLastUpdatedAsString(APCIDataInformation info)
        {
            if (info == null || info.LastUpdated == null)
            {
                return "-";
            }

            // Formats the DateTime with the current culture's default format.
            return info.LastUpdated.ToString();
        }


        public string GetVersion()
        {
            string version = string.Empty;

            try
            {
                Tracer.TraceVerboseEntered();

                // A missing key gives an empty string. A missing value makes GetValue return null,
                // so the result can also be null.
                if (RegistryHelper.HasKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Torronix Information Technology\\TechToolKey"))
                {
                    using (RegistryKey regKey = RegistryHelper.OpenKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Torronix Information Technology\\TechToolKey"))
                    {
                        version = (string)regKey.GetValue("TechToolVersion");
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not get TT version, returning String.Empty");
            }

            Tracer.TraceVerboseLeaving(version);

            return version;
        }

        public string GetFeatureBuild()
        {
            string feature = string.Empty;

            try
            {
                Tracer.TraceVerboseEntered();

                if (RegistryHelper.HasKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Torronix Information Technology\\TechToolKey"))
                {
                    using (RegistryKey regKey = RegistryHelper.OpenKey("HKEY_LOCAL_MACHINE\\SOFTWARE\\Torronix Information Technology\\TechToolKey"))
                    {
                        // Same key as GetVersion; the result is empty or null when no feature
                        // build is recorded.
                        feature = (string)regKey.GetValue("Feature");
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not get TT Feature build, returning String.Empty");
            }

            Tracer.TraceVerboseLeaving(feature);

            return feature;
        }

        public string GetInstallDate()
        {
            string installed = "";

            try
            {
                Tracer.TraceVerboseEntered();

                // The product key found under this key names the Windows Uninstall subkey that
                // holds the install date.
                string registryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Torronix Information Technology\\Torronix Tech Tool";
                string installRegistryKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\";

                if (RegistryHelper.HasKey(registryKey))
                {
                    string productKey;
                    using (RegistryKey regKey = RegistryHelper.OpenKey(registryKey))
                    {
                        productKey = (string)regKey.GetValue("ProductKey");
                    }

                    if (!string.IsNullOrEmpty(productKey) && RegistryHelper.HasKey(installRegistryKey + productKey))
                    {
                        using (RegistryKey installKey = RegistryHelper.OpenKey(installRegistryKey + productKey))
                        {
                            installed = (string)installKey.GetValue("InstallDate");
                        }

                        if (!string.IsNullOrEmpty(installed))
                        {
                            // InstallDate is read as eight digits: year, month, day. It is
                            // rearranged into year-month-day form, parsed, and shown as a
                            // culture-specific short date. A shorter or non-numeric value throws
                            // and is traced, leaving the raw value returned.
                            installed = DateTime.Parse(installed.Substring(0, 4) + "-" + installed.Substring(4, 2) + "-" + installed.Substring(6, 2)).ToShortDateString();
                        }
                        else
                        {
                            installed = "";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex, "Could not get install date, returning String.Empty");
            }

            Tracer.TraceVerboseLeaving(installed);

            return installed;
        }

        #endregion

        #endregion

        #region Properties

        public GeneralInformation GeneralInformation
        {
            get { return generalInformation; }
            set { generalInformation = value; }
        }

        public IncludedVersions IncludedVersions
        {
            get { return includedVersions; }
            set { includedVersions = value; }
        }

        /// <summary>
        /// Write-only trigger. The order matters: database information must load before both
        /// populate steps, which read it. Exceptions are swallowed so the view still loads.
        /// </summary>
        public string ProductName
        {
            set
            {
                try
                {
                    UpdateDatabaseInformation();
                    PopulateGeneralInfo(value);
                    PopulateIncludedVersions();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Created up front so the view can bind to them before ProductName is set; the populate
        /// steps only change their contents.
        /// </summary>
        GeneralInformation generalInformation = new GeneralInformation();
        IncludedVersions includedVersions = new IncludedVersions();
        /// <summary>
        /// Null until UpdateDatabaseInformation succeeds; a null list means its lines are left out
        /// of both sections.
        /// </summary>
        private IList<APCIDataInformation> apciPlusData;
        private IList<APCIDataInformation> apciData;
        private InstallationTypeManager InstallationTypeMgr;

        #endregion
    }
}
