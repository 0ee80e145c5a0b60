using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ApciDbUpdate.Tests")]
