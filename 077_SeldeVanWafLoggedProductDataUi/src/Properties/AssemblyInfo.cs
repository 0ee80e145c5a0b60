using System.Runtime.CompilerServices;

// The tests run the plug-in's managers against the readout service.
[assembly: InternalsVisibleTo("LoggedProductData.Tests")]
