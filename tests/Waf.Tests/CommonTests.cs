using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using Xunit;

namespace Waf.Tests
{
    public class CommonTests
    {
        private enum Source { Alpha, Beta }

        private enum Target { Beta, Gamma }

        [Fact]
        public void EnumValuesConvertByNameAndUnknownNamesAreRefused()
        {
            Assert.Equal(Target.Beta, Source.Beta.ConvertEnumvalue<Target>());
            Assert.Throws<EnumCopyException>(() => Source.Alpha.ConvertEnumvalue<Target>());
            Assert.Equal(default(Target), Source.Alpha.ConvertEnumvalue<Target>(false));
        }
    }
}
