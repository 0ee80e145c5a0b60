using System;
using SeldeVan.Baf.Utility.Helpers;
using Xunit;

namespace Baf.Tests
{
    public interface IGreeter
    {
        string Greet(string name);
    }

    public class Greeter : IGreeter
    {
        public string Greet(string name)
        {
            return "Hello " + name;
        }
    }

    public class UnityResolverTests
    {
        [Fact]
        public void InstantiateObjectFromRepository_ResolvesTheMappingOfTheFileBesideTheAssembly_OnceLoaded()
        {
            var first = UnityResolver.InstantiateObjectFromRepository<IGreeter>("GreeterContainer", typeof(Greeter).Assembly, "Baf.Tests.unity.config");
            var second = UnityResolver.InstantiateObjectFromRepository<IGreeter>("GreeterContainer", typeof(Greeter).Assembly, "Baf.Tests.unity.config");

            Assert.Equal("Hello Ann", first.Greet("Ann"));
            Assert.Same(first, second);
        }

        [Fact]
        public void GetUnityContainer_MissingFile_Throws()
        {
            var ex = Assert.Throws<InvalidOperationException>(() => UnityResolver.GetUnityContainer("Other", typeof(Greeter).Assembly, "missing.unity.config"));
            Assert.Contains("missing.unity.config", ex.Message);
        }
    }
}
