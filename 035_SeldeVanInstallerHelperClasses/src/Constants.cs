using System;
using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// Setting constants used across the application.
    /// </summary>
    #endregion
    [ExcludeFromCodeCoverage]
    public static class Constants
    {
        // Content package ID's on the server.
        public static string RMIContentPackageID { get { return "TechToolCoreRMIContent"; } }
        public static string DeveloperContentPackageID { get { return "TechToolCoreDeveloperContent"; } }
        public static string NormalContentPackageID { get { return "TechToolCoreNormalContent"; } }

        // Registry keys in use fo rTechtool
        public static string ClientIdRegistryPath { get { return "SOFTWARE\\TORRONIX\\SafeClient"; } }
        public static string ClientIdRegistryValue { get { return "SAFE_CLIENT_ID"; } }

        /// <summary>
        /// Installation Path for VIDA installation. This path is used by VIDA while uninstalling Tech Tool
        /// </summary>
        public static string TechToolCoreRegistryPath { get { return @"HKEY_LOCAL_MACHINE\SOFTWARE\SeldeVan\Tech Tool Core"; } }

        /// <summary>
        /// Registry Path for Uninstalling Techtool package
        /// </summary>
        public static string TechToolUninstallRegistryPath { get { return @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"; } }
            
        /// <summary>
        /// Default Techtool Registry Path
        /// </summary>
        public static string TechToolRegistryPath
        {
            get { return @"Software\Torronix Information Technology\TechToolKey"; }
        }

        /// <summary>
        /// Techtool Registry path for Storing Installer Info.
        /// </summary>
        public static string TechToolInstallerRegistryPath
        {
            get { return @"Software\Torronix Information Technology\TechToolInstaller"; }
        }

        /// <summary>
        /// TTPreReq data from Resource
        /// </summary>
        public static string TTPreReqResource
        {
            get { return @"SeldeVan.Installer.Bootstrapper.Data.TTPreReq.xml"; }
        }

        public static string SybeNiaSyncFileName
        {
            get { return "SybeNiaSynchronization.exe"; }
        }

        public static string SybeNiaSyncConfigName
        {
            get { return "SybeNiaSynchronization.exe.config"; }
        }

        public static string BafServiceHostName
        {
            get { return "\"TorronixTechToolServiceController\""; }
        }

        /// <summary>
        /// Setting Core file path
        /// </summary>
        public static string TechToolCoreInstallationPath
        {
            get 
            {
                if (Environment.Is64BitOperatingSystem)
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Tech Tool\Tech Tool\";
                else
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Tech Tool\Tech Tool\";
            }
        }

        /// <summary>
        /// Property to Hold the Appid
        /// </summary>
        public static string TechToolAppID
        {
            get
            {
                return "R003";
            }
        }

        /// <summary>
        /// Name for Technical Environment
        /// </summary>
        public static string TechToolSettingName
        { 
            get 
            {
                return "TT_INSTALL_OPTION";
            }
        }

        /// <summary>
        /// Value name for Technical Environment
        /// </summary>
        public static string TechToolConfigSettingName 
        { 
            get
            {
                return "TT_INSTALL_CONFIG";
            }
        }

        /// <summary>
        /// Used for development installation based on DUNAME
        /// </summary>
        public static string DeveloperUser
        { 
            get
            {
                return "V90"; 
            }
        }

        /// <summary>
        /// Used for Design installation based on DUNAME
        /// </summary>
        public static string DesignUser
        {
            get 
            {
                return "V91"; 
            }
        }

        /// <summary>
        /// Package ID for Techtool Core Immer
        /// </summary>
        public static string TechToolCorePackageId
        {
            get
            {
                return "TechToolCore";
            }
        }

        /// <summary>
        /// VIDA Login Url with F5 loadbalncer redirrection
        /// </summary>
        public static string DownloadUrlStaticPassword
        {
            get 
            { 
                return @"https://secureweb.example/wbimb/static/Framework.html";
            }
        }

        /// <summary>
        /// Digipass VIDA Login Url with F5 loadbalncer redirrection
        /// </summary>
        public static string DownloadUrlDigipassPassword
        {
            get
            {
                return @"https://secureweb.example/wbimb/digi/Framework.html";
            }
        }

        /// <summary>
        /// SSM SeesionCookie Refresh Key
        /// </summary>
        public static string GetSessionCookieName
        { 
            get
            {
                return "SMSESSION";
            }
        }

        /// <summary>
        /// SSM SeesionCookie Refresh time interval
        /// </summary>
        public static int GetSessionCookieRefreshInterval
        {
            get 
            {
                return 600000;
            }
        }

        /// <summary>
        /// Tech Tool version. 
        /// A major number sent to the content server to stay in sync with it.
        /// </summary>
        public static string TechToolVersion
        {
            get
            {
                return "3";
            }
        }

        public static string FtpError = "A file could not be found on the server and the installation cannot continue. Contact installation support.";
        
    }

}
