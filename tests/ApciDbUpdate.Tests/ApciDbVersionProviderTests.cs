using System;
using System.Collections.Generic;
using System.IO;
using SeldeVan.Waf.ApciDbUpdate.Apci;
using SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider;
using SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Wrapper;
using Xunit;

namespace ApciDbUpdate.Tests
{
    public class ApciDbVersionProviderTests
    {
        /// <summary>The common application data folder of the test: a temporary folder.</summary>
        private sealed class TempRootPathWrapper : IPathWrapper
        {
            public string Root;

            public string Combine(string path1, string path2)
            {
                return Path.Combine(Root, path2.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        [Fact]
        public void GetVersion_ReadsTheReadyForSwapDatabaseWhenThere_ElseProduction_WithTheTypePrefix()
        {
            var paths = new TempRootPathWrapper { Root = Path.Combine(Path.GetTempPath(), "ApciVersion." + Guid.NewGuid().ToString("N")) };
            var production = paths.Combine(null, @"Tech Tool\Waf\OtD\m9apcidb.mdb");
            var readyForSwap = paths.Combine(null, @"Tech Tool\Waf\OtD\m9apcidb_ReadyForSwap.mdb");
            Directory.CreateDirectory(Path.GetDirectoryName(production));
            File.WriteAllText(production, "<ApciDatabase Identifier=\"2210\" />");
            var provider = new ApciDbVersionProvider(new ApciDbImportsFactory(), new FileWrapper(), paths);
            var parameters = new Dictionary<string, object> { { "DataBaseType", "manufacture" } };

            Assert.Equal("M-2210", provider.GetVersion("APCI", parameters));

            File.WriteAllText(readyForSwap, "<ApciDatabase Identifier=\"2211\" />");
            Assert.Equal("M-2211", provider.GetVersion("APCI", parameters));
            Directory.Delete(paths.Root, true);
        }
    }
}
