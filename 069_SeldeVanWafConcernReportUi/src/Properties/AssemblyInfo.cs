using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ConcernReport.Tests")]
