using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information associated with an assembly.
[assembly: AssemblyTitle("SeldeVan.Waf.ReportingService.UI")]
[assembly: AssemblyDescription("Reports defects from Tech Tool sites to R003.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("AB Torronix")]
[assembly: AssemblyProduct("Tech Tool")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Setting ComVisible to false makes the types in this assembly not visible to COM components.  
// If you need to access a type in this assembly from COM, set the ComVisible attribute to true on that type.
[assembly: ComVisible(false)]

// The following GUID is for the ID of the typelib if this project is exposed to COM.
[assembly: Guid("852348df-30e9-44cd-8804-a8f25c925cac")]

// Version information for an assembly consists of the following four values:
//
//      Major Version
//      Minor Version 
//      Build Number
//      Revision
//
[assembly: AssemblyVersion("2.7.50.5")]
[assembly: AssemblyFileVersion("2.7.50.5")]

[assembly: InternalsVisibleTo("SeldeVan.Waf.ReportingService.UI.Test")]
[assembly: InternalsVisibleTo("Reporting.Tests")]
