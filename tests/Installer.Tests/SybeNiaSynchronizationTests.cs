using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.Utility.Interfaces.Authorization;
using SeldeVan.Installer.SybeNiaSynchronization;
using SeldeVan.Waf.Authorization;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using Xunit;

// Mono's configuration system is not safe for concurrent first reads: the tests of this assembly run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
    /// <summary>
    /// 033: the synchronization program's exit codes, as the bootstrapper reads them.
    /// </summary>
    public class SybeNiaSynchronizationTests
    {
        private static int RunProgram(params string[] args)
        {
            string directory = Path.GetDirectoryName(new Uri(typeof(SybeNiaSynchronizationTests).Assembly.CodeBase).LocalPath);
            string exe = Path.Combine(directory, "SybeNiaSynchronization.exe");
            string arguments = string.Join(" ", args.Select(a => "\"" + a + "\""));
            bool mono = Type.GetType("Mono.Runtime") != null;
            var startInfo = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = directory
            };
            using (var process = Process.Start(startInfo))
            {
                process.OutputDataReceived += (s, e) => { };
                process.ErrorDataReceived += (s, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                Assert.True(process.WaitForExit(120000), "the program did not end");
                return process.ExitCode;
            }
        }

        [Fact]
        public void TooFewArgumentsExitWithIncompleteArgs()
        {
            Assert.Equal(3, RunProgram("someuser", "TorronixTechToolServiceController"));
        }

        [Fact]
        public void LoginThatCannotSetTheCookieExitsWithLoginFailedAfterOneRetry()
        {
            // No Baf service answers here, so the security cookie is never set: the documented exit code is LoginFailed (1).
            Assert.Equal(1, RunProgram("someuser", "TorronixTechToolServiceController", "1", "eAo=", "http://127.0.0.1/", "StaticPassword"));
        }

        private class CookieTaker : IUserManager
        {
            public Cookie Cookie;
            public void Logoff() { }
            public bool SetSecurityCookie(string userID, Cookie cookie, SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.AuthenticationMethod authenticationMethod) { Cookie = cookie; return true; }
        }

        [Fact]
        public void TheCookieOfASerializedCookieContainerIsSet()
        {
            var container = new CookieContainer();
            container.Add(new Cookie("SMSESSION", "session-1", "/", "127.0.0.1"));
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, container);
            var userManager = new CookieTaker();

            Assert.True(new Communication().SetSecurityCookie(Convert.ToBase64String(stream.ToArray()), "http://127.0.0.1/", "someuser", userManager, "StaticPassword"));
            Assert.Equal("session-1", userManager.Cookie.Value);
        }

        [Theory]
        [InlineData(BLStatusCode.Success, SynchronizationStatusCode.Synchronized)]
        [InlineData(BLStatusCode.NotAuthorized, SynchronizationStatusCode.RequestNotPerformed)]
        public void UserStoreIsSynchronizedThroughTheSybeNiaService(BLStatusCode answer, SynchronizationStatusCode expected)
        {
            // the project's own SybeNia service answers a good sync and an unknown user so
            var userAuthorization = new UserAuthorizationServiceDouble { Answer = answer };
            using (var directoryHost = new ServiceHost(new DirectoryServiceDouble()))
            using (var userAuthorizationHost = new ServiceHost(userAuthorization))
            {
                directoryHost.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), DirectoryServiceDouble.Address);
                userAuthorizationHost.AddServiceEndpoint(typeof(IUserAuthorizationService), new BasicHttpBinding(), DirectoryServiceDouble.UserAuthorizationAddress);
                directoryHost.Open();
                userAuthorizationHost.Open();

                SynchronizationStatusCode status = new Communication().SynchronizeWithWelvolio("someuser", new AuthorizationManager());

                Assert.Equal(expected, status);
                Assert.Equal("someuser", userAuthorization.SynchronizedUser);
                Assert.Equal("2.0", userAuthorization.SynchronizedVersion);
            }
        }
    }
}
