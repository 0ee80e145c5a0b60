using System.Runtime.CompilerServices;

// The services part (064) subscribes through the engine's internal managers.
[assembly: InternalsVisibleTo("SeldeVan.Waf.ApciDbUpdate.ServiceImpl")]
[assembly: InternalsVisibleTo("ApciDbUpdate.Tests")]
