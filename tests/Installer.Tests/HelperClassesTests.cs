using System;
using System.IO;
using Moq;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;
using SeldeVan.Installer.HelperClasses;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// 035: the helper classes the bootstrapper relies on.
    /// </summary>
    public class HelperClassesTests
    {
        [Fact]
        public void MD5HashIsBase64WithoutPadding()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "abc");
                // MD5("abc") = 900150983cd24fb0d6963f7d28e17f72
                Assert.Equal("kAFQmDzST7DWlj99KOF/cg", HashHelper.GetMD5Hash(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ClientIdComesFromTheTempFileWhenTheRegistryHasNone()
        {
            string directory = Path.Combine(Path.GetTempPath(), "ClientIdTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(directory);
            try
            {
                File.WriteAllText(directory + "clientid.txt", "4711");
                var registry = new Mock<IRegistryHandler>();
                registry.Setup(r => r.GetValue(Constants.ClientIdRegistryPath, Constants.ClientIdRegistryValue, "ValueNotFound")).Returns("ValueNotFound");
                var fileSystem = new Mock<IFileSystem>();
                fileSystem.Setup(f => f.GetTempPath()).Returns(directory);
                fileSystem.Setup(f => f.ReadAllText(It.IsAny<string>())).Returns<string>(File.ReadAllText);

                Assert.Equal("4711", new ClientIDProvider(registry.Object, fileSystem.Object).GetClientID());
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
