using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results;
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Faults;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;
using Xunit;

namespace Waf.Tests
{
    /// <summary>
    /// A J1939 network behind an RP1210 client, for the tests: each ECU answers a PGN request sent to its address with
    /// the data it holds for that PGN, an acknowledgement for a PGN it acknowledges, and a NACK for any other PGN.
    /// Messages are read in the RP1210 layout (timestamp, PGN, priority, source, destination, data).
    /// </summary>
    internal class SimulatedJ1939Bus : IConnection
    {
        private const int PgnRequest = 0xEA00;
        private const int PgnAcknowledge = 0xE800;

        private readonly Queue<byte[]> received = new Queue<byte[]>();
        private readonly Dictionary<byte, Dictionary<int, byte[]>> data = new Dictionary<byte, Dictionary<int, byte[]>>();
        private readonly Dictionary<byte, HashSet<int>> acknowledged = new Dictionary<byte, HashSet<int>>();

        public List<Tuple<byte, int>> Requests { get; } = new List<Tuple<byte, int>>();

        public SimulatedJ1939Bus Ecu(byte address, int pgn, params byte[] pgnData)
        {
            Node(address)[pgn] = pgnData;
            return this;
        }

        public SimulatedJ1939Bus Acknowledges(byte address, int pgn)
        {
            Node(address);
            if (!acknowledged.ContainsKey(address))
            {
                acknowledged[address] = new HashSet<int>();
            }

            acknowledged[address].Add(pgn);
            return this;
        }

        public bool Connected => true;
        public bool Echo => false;
        public int BlockTimeout => 100;
        public Rp1210StandardType Rp1210B => Rp1210StandardType.RP1210B;
        public Protocol Protocol => Protocol.SAEJ1939;

        public bool Open() => true;
        public bool Open(Protocol protocol) => true;
        public void Close() { }
        public byte[] GetHardwareStatus(short blockOnRequest) => new byte[16];
        public Exception Failure { get; set; }

        public short SendCommand(short commandNumber, byte[] clientCommand, short messageSize) => Failure == null ? (short)0 : throw Failure;
        public bool SetBlockTimeout(int timeout) => true;
        public string GetErrorMsg(short errorCode) => "error " + errorCode;

        public void ReadDetailedVersion(out string apiVersionInfo, out string dllVersionInfo, out string fwVersionInfo)
        {
            apiVersionInfo = dllVersionInfo = fwVersionInfo = "simulated";
        }

        public byte[] ReadMessage(short blockOnRead)
        {
            lock (received)
            {
                return received.Count > 0 ? received.Dequeue() : null;
            }
        }

        public short SendMessage(byte[] clientMessage, short messageSize, short blockOnSend)
        {
            var pgn = clientMessage[0] | (clientMessage[1] << 8) | (clientMessage[2] << 16);
            if (pgn != PgnRequest)
            {
                return 0;
            }

            var tool = clientMessage[4];
            var destination = clientMessage[5];
            var requested = clientMessage[6] | (clientMessage[7] << 8) | (clientMessage[8] << 16);
            foreach (var ecu in data.Where(e => destination == 0xFF || e.Key == destination))
            {
                Requests.Add(Tuple.Create(ecu.Key, requested));
                if (ecu.Value.TryGetValue(requested, out var pgnData))
                {
                    Receive(requested, ecu.Key, tool, pgnData);
                }
                else
                {
                    var ack = acknowledged.TryGetValue(ecu.Key, out var pgns) && pgns.Contains(requested);
                    Receive(PgnAcknowledge, ecu.Key, tool, new byte[] { (byte)(ack ? 0 : 1), 0xFF, 0xFF, 0xFF, tool, (byte)requested, (byte)(requested >> 8), (byte)(requested >> 16) });
                }
            }

            return 0;
        }

        private Dictionary<int, byte[]> Node(byte address)
        {
            if (!data.ContainsKey(address))
            {
                data[address] = new Dictionary<int, byte[]>();
            }

            return data[address];
        }

        private void Receive(int pgn, byte source, byte destination, byte[] pgnData)
        {
            var message = new byte[10 + pgnData.Length];
            message[4] = (byte)pgn;
            message[5] = (byte)(pgn >> 8);
            message[6] = (byte)(pgn >> 16);
            message[7] = 6;
            message[8] = source;
            message[9] = destination;
            Array.Copy(pgnData, 0, message, 10, pgnData.Length);
            lock (received)
            {
                received.Enqueue(message);
            }
        }
    }

    public class J1939Tests
    {
        private const int Dm1 = 0xFECA;
        private const int Dm3 = 0xFECC;
        private const int Dm11 = 0xFED3;
        private const int Dm19 = 0xD300;
        private const int Dm21 = 0xC100;

        [Fact]
        public void OpeningAConnectionForAProtocolOtherThanJ1939Fails()
        {
            // Only J1939 has an RP1210 client connect here.
            var connection = new Connection(new SeldeVan.Waf.VehicleCom.Adapter.Rp1210Adapter("NULN2R32", "USB", 1), 1, Protocol.ISO15765);

            Assert.False(connection.Open());
            Assert.False(connection.Connected);
        }

        [Fact]
        public void ActiveFaultsOfANodeAreReadWithLampsAndUnsupportedCountsAreNotAskedAgain()
        {
            // DM1: MIL on, then SPN 100 (0x64) FMI 1 with occurrence count 3, and SPN 520192 (0x7F000) FMI 31.
            var bus = new SimulatedJ1939Bus().Ecu(0x31, Dm1, 0x40, 0xFF, 0x64, 0x00, 0x01, 0x03, 0x00, 0xF0, 0xFF, 0x05);
            Func<IFaultRequest> newRequest = () =>
            {
                var request = RequestFactory.CreateFaultRequest(bus);
                request.Node = new J1939Node(0x31);
                request.Properties = new J1939FaultRequestProperties(J1939FaultProperties.Active);
                return request;
            };

            var faults = newRequest().Execute().Cast<J1939Fault>().OrderBy(f => f.SPN).ToList();
            newRequest().Execute();

            Assert.Equal(new[] { 100, 520192 }, faults.Select(f => f.SPN));
            Assert.Equal(new byte[] { 1, 31 }, faults.Select(f => f.FMI));
            Assert.Equal(3, faults[0].Counter);
            Assert.True(faults.All(f => f.Active && f.DtcStatus == J1939Status.Active));
            // The DM30-counts PGN (0x9E00) was NACKed once; the answer is cached per node.
            Assert.Single(bus.Requests, r => r.Item1 == 0x31 && r.Item2 == 0x9E00);
        }

        [Fact]
        public void ActiveFaultsWhoseSpnsDifferAbove16BitsAreBothReturned()
        {
            // DM1: SPN 1 FMI 1 and SPN 65537 (0x10001) FMI 1, each with occurrence count 1.
            var bus = new SimulatedJ1939Bus().Ecu(0x31, Dm1, 0x00, 0xFF, 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x21, 0x01);
            var request = RequestFactory.CreateFaultRequest(bus);
            request.Node = new J1939Node(0x31);
            request.Properties = new J1939FaultRequestProperties(J1939FaultProperties.Active);

            var faults = request.Execute().Cast<J1939Fault>().OrderBy(f => f.SPN).ToList();

            Assert.Equal(new[] { 1, 65537 }, faults.Select(f => f.SPN));
        }

        [Fact]
        public void FaultRequestThatFailsOnTheAdapterReturnsTheError()
        {
            var bus = new SimulatedJ1939Bus { Failure = new InvalidOperationException("adapter unplugged") }.Ecu(0x31, Dm1, 0x00, 0xFF, 0x64, 0x00, 0x01, 0x03);
            var request = RequestFactory.CreateFaultRequest(bus);
            request.Node = new J1939Node(0x31);
            request.Properties = new J1939FaultRequestProperties(J1939FaultProperties.Active);

            var results = request.Execute();

            Assert.NotEmpty(results.Errors);
        }

        [Fact]
        public void FaultClearingListsOnlyTheNodesThatAcknowledge()
        {
            var bus = new SimulatedJ1939Bus().Acknowledges(0x21, Dm3).Acknowledges(0x21, Dm11).Acknowledges(0x22, 0);
            var clearing = new J1939Factory().CreateFaultClearing(bus);
            clearing.AddNodes(new List<IJ1939Node> { new J1939Node(0x21), new J1939Node(0x22) });

            var cleared = clearing.Execute();

            Assert.True(cleared.Contains(new J1939NodeId(0x21)));
            Assert.False(cleared.Contains(new J1939NodeId(0x22)));
        }

        [Fact]
        public void FaultClearingProgressGrowsOverAllNodesToTheTotal()
        {
            var bus = new SimulatedJ1939Bus().Acknowledges(0x21, Dm3).Acknowledges(0x21, Dm11).Acknowledges(0x22, Dm3).Acknowledges(0x22, Dm11);
            var clearing = new J1939Factory().CreateFaultClearing(bus);
            clearing.AddNodes(new List<IJ1939Node> { new J1939Node(0x21), new J1939Node(0x22) });
            var progress = new List<int>();
            clearing.ProgressChanged += (sender, e) => progress.Add(e.ProgressPercentage);

            clearing.Execute();

            Assert.Equal(progress.OrderBy(p => p), progress);
            Assert.Equal(100, progress.Last());
        }

        [Fact]
        public void FaultRequestRepeatedForAnotherNodeReportsOnlyThatNodesLamps()
        {
            var bus = new SimulatedJ1939Bus().Ecu(0x41, Dm1, 0x40, 0xFF, 0x64, 0x00, 0x01, 0x03, 0x00, 0xFF).Acknowledges(0x42, 0);
            var request = RequestFactory.CreateFaultRequest(bus);
            request.Properties = new J1939FaultRequestProperties(J1939FaultProperties.Active);
            request.Node = new J1939Node(0x41);
            var first = (J1939FaultResults)request.Execute();

            request.Node = new J1939Node(0x42);
            var second = (J1939FaultResults)request.Execute();

            Assert.True(first.Lamps.ContainsKey(0x41));
            Assert.False(second.Lamps.ContainsKey(0x41));
        }

        [Fact]
        public void ReadinessDistancesAndTimesOfDm21AreReadLeastSignificantByteFirst()
        {
            // DM21: 300 km and 1000 km, 90 min and 600 min, each two bytes, least significant byte first.
            var bus = new SimulatedJ1939Bus().Ecu(0x31, Dm21, 0x2C, 0x01, 0xE8, 0x03, 0x5A, 0x00, 0x58, 0x02);
            var request = RequestFactory.CreateReadinessRequest(bus);
            request.Node = new J1939Node(0x31);
            request.Properties = new J1939ReadinessRequestProperties(J1939ReadinessProperties.DiagnosticReadiness2);

            var readiness = (J1939Readiness)request.Execute()[0];

            Assert.Equal(300, readiness.DistanceTraveledMilActivated);
            Assert.Equal(1000, readiness.DistanceSinceDtcsCleared);
            Assert.Equal(TimeSpan.FromMinutes(90), readiness.MinutesEngineRunMilActivated);
            Assert.Equal(TimeSpan.FromMinutes(600), readiness.TimeSinceTroubleCodesCleared);
        }

        [Fact]
        public void EveryCalibrationOfANodeIsReadWithItsTextIdentification()
        {
            // DM19: two calibrations of 20 bytes each, a verification number (least significant byte first) and a 16-character ID.
            var dm19 = new List<byte> { 0x78, 0x56, 0x34, 0x12 };
            dm19.AddRange(System.Text.Encoding.ASCII.GetBytes("ENGINECAL0000001"));
            dm19.AddRange(new byte[] { 0xF0, 0xDE, 0xBC, 0x9A });
            dm19.AddRange(System.Text.Encoding.ASCII.GetBytes("AFTERTREATMENT02"));
            var bus = new SimulatedJ1939Bus().Ecu(0x31, Dm19, dm19.ToArray());
            var request = RequestFactory.CreateCalibrationRequest(bus);
            request.SetNode(new J1939Node(0x31));

            var calibrations = request.Execute().Cast<J1939Calibration>().ToList();

            Assert.Equal(new[] { "ENGINECAL0000001", "AFTERTREATMENT02" }, calibrations.Select(c => c.CalibrationIdentification));
            Assert.Equal(new[] { 0x12345678u, 0x9ABCDEF0u }, calibrations.Select(c => c.CalibrationVerificationNumber));
        }
    }
}
