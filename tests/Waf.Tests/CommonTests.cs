using System;
using System.IO;
using System.Linq;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using Xunit;

namespace Waf.Tests
{
    public class CommonTests
    {
        private class LongerThan : ISpecification<string>
        {
            private readonly int length;

            public LongerThan(int length)
            {
                this.length = length;
            }

            public bool IsSatisfiedBy(string entity)
            {
                return entity.Length > length;
            }
        }

        private enum Source { Alpha, Beta }

        private enum Target { Beta, Gamma }

        [Fact]
        public void SpecificationsCombineWithAndOrNot()
        {
            var between3And6 = new LongerThan(3).And(new LongerThan(6).Not());
            var outside = between3And6.Not().Or(new LongerThan(100));

            Assert.True(between3And6.IsSatisfiedBy("abcde"));
            Assert.False(between3And6.IsSatisfiedBy("abcdefgh"));
            Assert.True(outside.IsSatisfiedBy("ab"));
        }

        [Fact]
        public void EnumValuesConvertByNameAndUnknownNamesAreRefused()
        {
            Assert.Equal(Target.Beta, Source.Beta.ConvertEnumvalue<Target>());
            Assert.Throws<EnumCopyException>(() => Source.Alpha.ConvertEnumvalue<Target>());
            Assert.Equal(default(Target), Source.Alpha.ConvertEnumvalue<Target>(false));
        }

        [Fact]
        public void ChassisIdIsReadFromTextAndPadded()
        {
            var id = new ChassisId("fh-1234");

            Assert.Equal("FH", id.ChassisSeries);
            Assert.Equal("001234", id.ChassisNumber);
            Assert.Equal(1234, id.ChassisNumberUnpadded);
            Assert.Equal(id, new ChassisId("FH", "001234"));
            Assert.Throws<InvalidChassisIdException>(() => new ChassisId("FH", "12A"));
        }

        [Fact]
        public void PasswordArchiveRoundTripKeepsFolders()
        {
            var source = Utility.CreateTempFolder();
            var target = Utility.CreateTempFolder();
            var archive = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
            try
            {
                Directory.CreateDirectory(Path.Combine(source, "logs"));
                File.WriteAllText(Path.Combine(source, "logs", "a.txt"), "session");
                File.WriteAllText(Path.Combine(source, "b.txt"), "note");

                Utility.CreateArchive(archive, Directory.GetDirectories(source).Concat(Directory.GetFiles(source)).ToList(), "secret", null);
                var extracted = Utility.ExtractArchive(archive, target, "secret");

                Assert.Equal(2, extracted.Length);
                Assert.Equal("session", File.ReadAllText(Path.Combine(target, "logs", "a.txt")));
                Assert.Throws<ArchiveException>(() => Utility.ExtractArchive(archive, target, "wrong"));
            }
            finally
            {
                Directory.Delete(source, true);
                Directory.Delete(target, true);
                File.Delete(archive);
            }
        }
    }
}
