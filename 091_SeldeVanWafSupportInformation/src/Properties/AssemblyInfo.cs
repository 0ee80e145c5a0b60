using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Reporting.Tests")]
