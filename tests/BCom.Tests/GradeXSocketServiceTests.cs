using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Schema;
using Xunit;

namespace BCom.Tests
{
    /// <summary>072: the GradeX socket service against a loopback listener playing the GradeX tool.</summary>
    public class GradeXSocketServiceTests : IDisposable
    {
        private readonly TcpListener tool = new TcpListener(IPAddress.Loopback, 0);

        public GradeXSocketServiceTests()
        {
            tool.Start();
        }

        private int Port
        {
            get { return ((IPEndPoint)tool.LocalEndpoint).Port; }
        }

        public void Dispose()
        {
            tool.Stop();
        }

        [Fact]
        public void SwitchTab_AfterTheHandshake_GetsItsReply_AndAKeyPressArrivesAsAnEvent()
        {
            // The service closes before the tool does (a drop and a close at once race in ClearConnection).
            var service = new GradeXSocketService(new GradeXSocketConnectionFactory("127.0.0.1", Port));
            using (var peer = Accept("GRADEX READY 1"))
            using (service)
            {
                string pressed = null;
                var keyEvent = new ManualResetEvent(false);
                service.KeyPressed += (s, e) => { pressed = e.Key; keyEvent.Set(); };

                var request = new Thread(() => service.SwitchTab(GradeXTab.Calibrate));
                request.Start();

                var switchRequest = Assert.IsType<SwitchFunctionRequest>(peer.ReadLine().Deserialize().Message);
                Assert.Equal(FunctionType.Calibrate, switchRequest.TargetFunction);
                peer.WriteLine(new Protocol(new KeyEvent { Key = "F5" }).Serialize());
                peer.WriteLine(new Protocol(new SwitchFunctionResponse { Result = new RequestResult { Success = true } }).Serialize());

                Assert.True(request.Join(TimeSpan.FromSeconds(10)));
                Assert.True(keyEvent.WaitOne(TimeSpan.FromSeconds(10)));
                Assert.Equal("F5", pressed);
            }
        }

        [Fact]
        public void AFailedRemoteOperation_IsAnOperationException_WithTheToolsMessage()
        {
            var service = new GradeXSocketService(new GradeXSocketConnectionFactory("127.0.0.1", Port));
            using (var peer = Accept("HELLO"))
            using (service)
            {
                Exception failure = null;
                var request = new Thread(() => failure = Record(() => service.StartReplay("r1", "replay.gxr")));
                request.Start();

                var start = Assert.IsType<StartReplayRequest>(peer.ReadLine().Deserialize().Message);
                Assert.Equal("replay.gxr", start.ReplayFile);
                peer.WriteLine(new Protocol(new StartReplayResponse { Result = new RequestResult { Success = false, ErrorMessage = "no such file" } }).Serialize());

                Assert.True(request.Join(TimeSpan.FromSeconds(10)));
                Assert.IsType<GradeXUiServiceOperationException>(failure);
                Assert.Contains("no such file", failure.Message);
            }
        }

        [Fact]
        public void ADroppedConnection_IsReplaced_AndTheNextRequestGoesOverTheNewOne()
        {
            // The first connection answers a request before it drops: the service then listens to it (a drop right
            // after the handshake can come before the service has subscribed to the connection's events).
            var service = new GradeXSocketService(new GradeXSocketConnectionFactory("127.0.0.1", Port));
            using (var first = Accept("FIRST"))
            {
                Assert.False(AskIsBusy(service, first, false));
            }

            using (var peer = Accept("SECOND"))
            using (service)
            {
                Assert.True(AskIsBusy(service, peer, true));
            }
        }

        [Fact]
        public void AReplyThatComesAfterItsRequestTimedOut_IsNotTakenAsTheNextRequestsReply()
        {
            var service = new GradeXSocketService(new GradeXSocketConnectionFactory("127.0.0.1", Port));
            using (var peer = Accept("LATE"))
            using (service)
            {
                Exception failure = null;
                var keyEvent = new ManualResetEvent(false);
                service.KeyPressed += (s, e) => keyEvent.Set();
                var request = new Thread(() => failure = Record(() => { var busy = service.IsBusy; }));
                request.Start();
                Assert.IsType<IsBusyRequest>(peer.ReadLine().Deserialize().Message);
                Assert.True(request.Join(TimeSpan.FromSeconds(30)));
                Assert.IsType<GradeXUiServiceReadTimeoutException>(failure);

                // The late reply, then a key press: once the key press is raised, the reply has been received.
                peer.WriteLine(new Protocol(new IsBusyResponse { IsBusy = true, Result = new RequestResult { Success = true } }).Serialize());
                peer.WriteLine(new Protocol(new KeyEvent { Key = "F1" }).Serialize());
                Assert.True(keyEvent.WaitOne(TimeSpan.FromSeconds(10)));

                Assert.False(AskIsBusy(service, peer, false));
            }
        }

        /// <summary>The service asks whether the tool is busy; the peer answers.</summary>
        private static bool AskIsBusy(GradeXSocketService service, Peer peer, bool answer)
        {
            bool busy = !answer;
            var request = new Thread(() => busy = service.IsBusy);
            request.Start();

            Assert.IsType<IsBusyRequest>(peer.ReadLine().Deserialize().Message);
            peer.WriteLine(new Protocol(new IsBusyResponse { IsBusy = answer, Result = new RequestResult { Success = true } }).Serialize());

            Assert.True(request.Join(TimeSpan.FromSeconds(10)));
            return busy;
        }

        private static Exception Record(Action action)
        {
            try
            {
                action();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>Takes the service's next connection, greets it and checks the greeting comes back.</summary>
        private Peer Accept(string greeting)
        {
            var accepted = tool.AcceptTcpClientAsync();
            Assert.True(accepted.Wait(TimeSpan.FromSeconds(10)), "The service did not connect.");
            var peer = new Peer(accepted.Result);
            peer.WriteLine(greeting);
            Assert.Equal(greeting, peer.ReadLine());
            return peer;
        }

        private sealed class Peer : IDisposable
        {
            private readonly TcpClient client;
            private readonly StreamReader reader;
            private readonly StreamWriter writer;

            public Peer(TcpClient client)
            {
                this.client = client;
                client.ReceiveTimeout = 10000;
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            }

            public string ReadLine()
            {
                return reader.ReadLine();
            }

            public void WriteLine(string line)
            {
                writer.WriteLine(line);
            }

            public void Dispose()
            {
                client.Close();
            }
        }
    }
}
