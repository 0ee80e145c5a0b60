using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Printing.Tests")]
