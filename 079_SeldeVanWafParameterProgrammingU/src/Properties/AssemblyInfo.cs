using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ParameterProgramming.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
