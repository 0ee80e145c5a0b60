using System.Runtime.CompilerServices;

// The tests replace the session controller's service factory (SetNewServiceFactory).
[assembly: InternalsVisibleTo("LoggedProductData.Tests")]
