using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ProductHistory.Tests")]
[assembly: InternalsVisibleTo("DynamicProxyGenAssembly2")]
