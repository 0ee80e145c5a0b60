using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ProductHistory.Tests")]
