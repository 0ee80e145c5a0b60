using System;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.Utility.Shared.Helpers;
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

        [Fact]
        public void AValueWrittenToAMachineKeyOpenedWritableIsReadBack()
        {
            string name = @"SOFTWARE\WafTests\" + Guid.NewGuid().ToString("N");
            try
            {
                using (RegistryKey machine = Registry.LocalMachine.CreateSubKey(name))
                {
                    machine.SetValue("Mode", "Online");
                }

                using (RegistryKey writable = RegistryHelper.OpenKey(@"HKEY_LOCAL_MACHINE\" + name, true))
                {
                    writable.SetValue("Mode", "Offline");
                }

                using (RegistryKey read = RegistryHelper.OpenKey(@"HKEY_LOCAL_MACHINE\" + name))
                {
                    Assert.Equal("Offline", read.GetValue("Mode"));
                }
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WafTests", false);
                Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\WafTests", false);
            }
        }
    }
}
