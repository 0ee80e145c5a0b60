using System.Runtime.CompilerServices;

// The test-only members (UserAuthorizationWelvolio's test constructor, VersionProviderFactory's factory overload) are
// internal; the tests reach them.
[assembly: InternalsVisibleTo("Waf.Tests")]
[assembly: InternalsVisibleTo("SeldeVan.TechTool.ServiceWrapper")]
