using System.Globalization;
using System.Threading;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using Xunit;

namespace Waf.Tests
{
    public class CommonTests
    {
        private enum Source { Alpha, Beta }

        private enum Target { Beta, Gamma }

        public class CopiedNode
        {
            public string Mid { get; set; }
        }

        [Fact]
        public void EnumValuesConvertByNameAndUnknownNamesAreRefused()
        {
            Assert.Equal(Target.Beta, Source.Beta.ConvertEnumvalue<Target>());
            Assert.Throws<EnumCopyException>(() => Source.Alpha.ConvertEnumvalue<Target>());
            Assert.Equal(default(Target), Source.Alpha.ConvertEnumvalue<Target>(false));
        }

        [Fact]
        public void ReflectionCopyCopiesStringsUnderATurkishCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                Assert.Equal("128", new CopiedNode { Mid = "128" }.ReflectionCopy<CopiedNode>().Mid);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
