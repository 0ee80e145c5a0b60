using System.Runtime.CompilerServices;

// The component pairers are internal; their tests live in tests/ProductIdentification.Tests.
[assembly: InternalsVisibleTo("ProductIdentification.Tests")]
