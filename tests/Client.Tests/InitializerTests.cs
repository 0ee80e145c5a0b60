using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using SeldeVan.Waf.Initializers;
using SeldeVan.Waf.Initializers.ConfigurationSections;
using SeldeVan.Waf.Initializers.Exceptions;
using Xunit;

namespace Client.Tests
{
    public class InitializerTests
    {
        public static int Created;

        public class CountingInitializer
        {
            public CountingInitializer()
            {
                Created++;
            }
        }

        public static bool ShutdownFinished;

        public class ShutdownInitializer
        {
            public ShutdownInitializer()
            {
                Thread.Sleep(500);
                ShutdownFinished = true;
            }
        }

        private static InitializeManager Load()
        {
            SeldeVan.Baf.Core.Ui.MonoHost.Install();
            var assemblyFile = typeof(InitializerTests).Assembly.Location;
            var file = Path.Combine(Path.GetDirectoryName(assemblyFile), "initializers.config");
            File.WriteAllText(file, $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <configSections>
    <section name=""initializerManager"" type=""SeldeVan.Waf.Initializers.InitializeManager, SeldeVan.Waf.Initializers"" />
  </configSections>
  <initializerManager>
    <classInitializers>
      <classInitializer alias=""Counting"" initializeMode=""OnLogin"" executeOnlyOnce=""true"" assemblyFile=""{assemblyFile}"" typeName=""Client.Tests.InitializerTests+CountingInitializer"" />
      <classInitializer alias=""Missing"" initializeMode=""OnStartup"" assemblyFile=""{assemblyFile}"" typeName=""Client.Tests.NoSuchInitializer"" />
      <classInitializer alias=""Shutdown"" initializeMode=""OnShutdown"" assemblyFile=""{assemblyFile}"" typeName=""Client.Tests.InitializerTests+ShutdownInitializer"" />
    </classInitializers>
  </initializerManager>
</configuration>");
            var config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = file }, ConfigurationUserLevel.None);
            return (InitializeManager)config.GetSection("initializerManager");
        }

        [Fact]
        public void Configured_class_initializer_runs_once_and_a_missing_type_is_refused()
        {
            var initializers = Load().Initializers;

            var counting = initializers.Single(i => i.Alias == "Counting");
            Assert.Equal(InitializeMode.OnLogin, counting.InitializeMode);
            Assert.IsAssignableFrom<IClassInitializerModule>(counting);

            var before = Created;
            counting.Execute();
            counting.Execute();
            Assert.Equal(before + 1, Created);

            Assert.Throws<InvalidTypeException>(() => initializers.Single(i => i.Alias == "Missing").Execute());
        }

        [Fact]
        public void Shutdown_initializers_have_run_when_dispose_returns()
        {
            ShutdownFinished = false;

            Load().Dispose();

            Assert.True(ShutdownFinished);
        }
    }
}
