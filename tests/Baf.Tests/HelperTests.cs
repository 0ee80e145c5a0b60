using System;
using System.IO;
using Microsoft.Win32;
using SeldeVan.Baf.Utility.Helpers;
using Xunit;

namespace Baf.Tests
{
    public class HelperTests
    {
        [Fact]
        public void XmlHelper_FirstMatch_ByResultType_AndNullOnBadXml()
        {
            const string xml = "<order id='7'><line>a</line><line>b</line></order>";

            Assert.Equal("a", XmlHelper.GetFirstMatchFromXmlString(xml, "/order/line"));
            Assert.Equal("2", XmlHelper.GetFirstMatchFromXmlString(xml, "count(/order/line)"));
            Assert.Equal("True", XmlHelper.GetFirstMatchFromXmlString(xml, "/order/@id = 7"));
            Assert.Null(XmlHelper.GetFirstMatchFromXmlString(xml, "/order/none"));
            Assert.Null(XmlHelper.GetFirstMatchFromXmlString("<order>", "/order"));
        }

        [Fact]
        public void SettingHelper_MissingSetting_GivesEachCallerItsOwnDefault()
        {
            string config = Path.Combine(Path.GetTempPath(), "SettingHelperTests-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key='Mode' value='Online' /></appSettings></configuration>");
            try
            {
                Assert.Equal("Online", SettingHelper.GetAssemblySetting(config, "Mode", "Offline"));
                Assert.Equal("first", SettingHelper.GetAssemblySetting(config, "Missing", "first"));
                Assert.Equal("second", SettingHelper.GetAssemblySetting(config, "Missing", "second"));
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void PathHelper_SpecialFolderStrings()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            Assert.Equal(Path.Combine(appData, "Tech Tool", "Baf"), PathHelper.GetFolderFromEnumString("$ApplicationData"));
            Assert.Equal(appData + "\\Logs", PathHelper.GetFolderFromEnumString("$ApplicationData\\Logs"));
            Assert.Null(PathHelper.GetFolderFromEnumString("ApplicationData"));
            Assert.Null(PathHelper.GetFolderFromEnumString("$NoSuchFolder"));
        }

        [Fact]
        public void StringHelper_DelimitedSearch_AndExpansion()
        {
            Assert.True(StringHelper.IsInDelimitedString("a;bc;d", "bc", ';'));
            Assert.False(StringHelper.IsInDelimitedString("a;bcd", "bc", ';'));
            Assert.True(StringHelper.IsInDelimitedString("a; b", "b", ";", new[] { " " }));
            Assert.Equal(Environment.UserName + "@" + Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar),
                StringHelper.ExpandString("%UserName%@%Temp%"));
        }

        [Fact]
        public void RegistryHelper_CreatesAndOpensKeys_InTheCurrentUserHive()
        {
            string name = "Software\\BafTests\\" + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey created = RegistryHelper.CreateKey("HKEY_CURRENT_USER\\" + name))
                {
                    created.SetValue("Mode", "Online");
                }

                Assert.True(RegistryHelper.HasKey("HKEY_CURRENT_USER\\" + name));
                using (RegistryKey opened = RegistryHelper.OpenKey("HKEY_CURRENT_USER\\" + name))
                {
                    Assert.Equal("Online", opened.GetValue("Mode"));
                }
                Assert.False(RegistryHelper.HasKey("HKEY_CURRENT_USER\\" + name + "\\Missing"));
                Assert.Throws<ArgumentException>(() => RegistryHelper.OpenKey("HKEY_NOWHERE\\" + name));
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree("Software\\BafTests", false);
            }
        }
    }
}
