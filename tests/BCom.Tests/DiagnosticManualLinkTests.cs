using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using MrStandIn;
using SeldeVan.Waf.DiagnosticManualLink;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using Xunit;
using ChassisId = SeldeVan.Waf.Services.Common.ChassisId;

namespace BCom.Tests
{
    /// <summary>
    /// 070: the diagnostic manual link fetched from the MR system stand-in on 127.0.0.1, registered at the control port
    /// the link reads from the registry (its MRSystem/ControlTcpPort settings).
    /// </summary>
    public class DiagnosticManualLinkTests : IDisposable
    {
        private readonly MrServer mrSystem = new MrServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParkDb.xml"), 0);

        public DiagnosticManualLinkTests()
        {
            mrSystem.Start();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MRSystem"))
            {
                key.SetValue("ControlTcpPort", mrSystem.Port.ToString());
            }
        }

        public void Dispose()
        {
            mrSystem.Dispose();
        }

        [Fact]
        public void GetDiagnosticLinkInfo_FetchesTheServiceInformationLinkInTheRequestedLanguage()
        {
            var request = new GetFaultCodeInfoRequest
            {
                ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                Mid = "128",
                Type = IdType.SPN,
                Id = "91",
                Fmi = "3",
                LanguageCode = "EN",
                DisplayType = DisplayType.ServiceInformation
            };

            GetFaultCodeInfoResponse response = new DiagnosticManualLink().GetDiagnosticLinkInfo(request);

            Assert.True(response.IsSuccess);
            Assert.Equal(ResultFormat.Xml, response.Format);
            Assert.Equal("http://127.0.0.1:8906/si/en/mid128_spn91_fmi3.xml", response.DiagnosticLink);

            // Simulator mode: the fixed chassis and fault code (SPN 70, FMI 2) in French.
            response = new DiagnosticManualLink().GetDiagnosticLinkInfo(new GetFaultCodeInfoRequest { DisplayType = DisplayType.ServiceInformation }, true);
            Assert.True(response.IsSuccess);
            Assert.Equal("http://127.0.0.1:8906/si/fr/spn70_fmi2.xml", response.DiagnosticLink);
        }

        [Fact]
        public void AnAnswerThatComesInTwoSegments_IsReadWhole()
        {
            // An MR system that sends the first part of its answer, then the rest a moment later.
            var slowMrSystem = new TcpListener(IPAddress.Loopback, 0);
            slowMrSystem.Start();
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\MRSystem"))
            {
                key.SetValue("ControlTcpPort", ((IPEndPoint)slowMrSystem.LocalEndpoint).Port.ToString());
            }
            var answer = new Thread(() =>
            {
                using (TcpClient client = slowMrSystem.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Read(new byte[4096], 0, 4096);
                    byte[] first = Encoding.UTF8.GetBytes("<xmlresponse><ok /><result>http://127.0.0.1:8906/si/");
                    byte[] rest = Encoding.UTF8.GetBytes("en/mid128_spn91_fmi3.xml</result></xmlresponse>");
                    stream.Write(first, 0, first.Length);
                    Thread.Sleep(500);
                    stream.Write(rest, 0, rest.Length);
                }
            });
            answer.Start();

            GetFaultCodeInfoResponse response = new DiagnosticManualLink().GetDiagnosticLinkInfo(new GetFaultCodeInfoRequest
            {
                ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                Mid = "128",
                Type = IdType.SPN,
                Id = "91",
                Fmi = "3",
                LanguageCode = "EN",
                DisplayType = DisplayType.ServiceInformation
            });
            answer.Join();
            slowMrSystem.Stop();

            Assert.True(response.IsSuccess);
            Assert.Equal("http://127.0.0.1:8906/si/en/mid128_spn91_fmi3.xml", response.DiagnosticLink);
        }

        [Fact]
        public void AFaultCodeTheMrSystemDoesNotKnow_GivesItsErrorCodeAndMessage()
        {
            var request = new GetFaultCodeInfoRequest
            {
                ChassisId = new ChassisId { ChassisSeries = "A", ChassisNumber = "123456" },
                Mid = "128",
                Type = IdType.SPN,
                Id = "91",
                Fmi = "4",
                LanguageCode = "EN",
                DisplayType = DisplayType.ServiceInformation
            };

            GetFaultCodeInfoResponse response = new DiagnosticManualLink().GetDiagnosticLinkInfo(request);

            Assert.False(response.IsSuccess);
            Assert.Equal("F1", response.Error.ErrorCode);
            Assert.Equal("MR System", response.Error.Source);
            Assert.Contains("SPN 91 FMI 4 (chassis A 123456)", response.Error.Description);
        }
    }
}
