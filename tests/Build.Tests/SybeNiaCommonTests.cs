using System;
using SybeNia.Common;
using Xunit;

namespace Build.Tests
{
    public class SybeNiaCommonTests
    {
        public enum Source { Alpha, Beta }
        public enum Target { Beta, Alpha }

        public class Item { public string Name; public int Count; }

        [Fact]
        public void XmlUtils_SerializeDeserialize_RoundTrips()
        {
            var xml = XmlUtils.Serialize(new Item { Name = "a<b", Count = 3 });
            var back = XmlUtils.Deserialize<Item>(xml);
            Assert.Equal("a<b", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void EnumHelper_ConvertEnumToEnum_MapsByName()
        {
            Assert.Equal(Target.Alpha, EnumHelper.ConvertEnumToEnum<Source, Target>(Source.Alpha));
            Assert.Throws<ArgumentException>(() => EnumHelper.ConvertEnumToEnum<Source, DayOfWeek>(Source.Beta));
        }
    }
}
