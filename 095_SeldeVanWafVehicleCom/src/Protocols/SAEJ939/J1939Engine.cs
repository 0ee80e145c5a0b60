using SeldeVan.Waf.VehicleCom.SaeJ1939;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    public class J1939EcuIdentifier
    {
        #region Fields
        private string _brand;
        private string _chassisId;
        private string _vin;
        private List<Common.ApplicationComponent> _dataComponentList;
        private List<Common.ApplicationComponent> _softwareComponentList;
        private List<Common.HardwareComponent> _hardwareComponentList;
        private DateTime _dateTime;
        private Common.Enums.ModuleType _moduleType;
        private List<Exception> _exception;
        #endregion 

        #region Properties
        public List<Exception> Exceptions
        {
            get { return _exception; }
            set { _exception = value; }
        }
        public DateTime Date
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }
        public string VIN
        {
            get { return _vin; }
            set { _vin = value; }
        }
        public string Brand
        {
            get { return _brand; }
            set { _brand = value; }
        }
        public string ChassisId
        {
            get { return _chassisId; }
            set { _chassisId = value; }
        }
        public IList<Common.ApplicationComponent> DataComponents
        {
            get { return _dataComponentList; }
        }
        public IList<Common.ApplicationComponent> SoftwareComponents
        {
            get { return _softwareComponentList; }
        }
        public IList<Common.HardwareComponent> HardwareComponents
        {
            get { return _hardwareComponentList; }
        }
        #endregion Properties

        #region Ctor
        public J1939EcuIdentifier()
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            _vin = "";
            _brand = "";
            _chassisId = "";
            _moduleType = Common.Enums.ModuleType.Invalid;
            _dataComponentList = new List<Common.ApplicationComponent>();
            _softwareComponentList = new List<Common.ApplicationComponent>();
            _hardwareComponentList = new List<Common.HardwareComponent>();
            _exception = new List<Exception>();
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public J1939EcuIdentifier(Common.Enums.ModuleType moduleType, DateTime dateTime)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            _vin = "";
            _brand = "";
            _chassisId = "";
            _moduleType = moduleType;
            _dateTime = dateTime;
            _dataComponentList = new List<Common.ApplicationComponent>();
            _softwareComponentList = new List<Common.ApplicationComponent>();
            _hardwareComponentList = new List<Common.HardwareComponent>();
            _exception = new List<Exception>();
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
        #endregion Ctor
    }

    internal class J1939Definitions
    {
        //filter command constants
        public const byte FILTER_INCLUSIVE = 0;
        public const byte FILTER_EXCLUSIVE = 1;
        public const byte FILTER_J1939_PGN = 1;
        public const byte FILTER_J1939_PRIORITY = 2;
        public const byte FILTER_J1939_SOURCE = 4;
        public const byte FILTER_J1939_DESTINATION = 8;
        //Priority  for diagnostic messages 
        public const byte CM_DEFAULT_PRIO = 7;
        public const byte DM_DEFAULT_PRIO = 6;

        //Some SAE J1939 related constants
        public const byte DA_GLOBAL_ADDRESS = 0xFF;
        public const byte SA_DIAGNOSTIC_TOOL_1 = 0xF9;
        public const byte SA_DIAGNOSTIC_TOOL_2 = 0xFA;

        //Parameter Group Numbers that are used
        public const int PGN_TPCM = 0xec00;
        public const int PGN_TPDT = 0xeb00;
        public const int PGN_DM1 = 0xfeca;
        public const int PGN_DM2 = 0xfecb;
        public const int PGN_DM3 = 0xfecc;
        public const int PGN_DM4 = 0xfecd;
        public const int PGN_DM5 = 0xfece;
        public const int PGN_DM6 = 0xfecf;
        public const int PGN_DM11 = 0xfed3;
        public const int PGN_DM12 = 0xfed4;
        public const int PGN_DM13 = 0xdf00;
        public const int PGN_DM19 = 0xd300;
        public const int PGN_DM21 = 0xc100;
        public const int PGN_DM22 = 0xc300;
        public const int PGN_DM23 = 0xfdb5;
        public const int PGN_DM26 = 0xfdb8;
        public const int PGN_DM27 = 0xfd82;
        public const int PGN_DM28 = 0xfd80;
        public const int PGN_DM29 = 0x9e00;
        public const int PGN_REQ = 0xea00;
        public const int PGN_ACK = 0xe800;
        public const int PGN_ADDRESS_CLAIMED = 0xee00;
        public const int PGN_COMPONENTID = 0xfeeb;
        public const int PGN_SOFTWAREID = 0xfeda;
        public const int PGN_ECUID = 0xfdc5;
        public const int PGN_VIN = 0xfeec;
        //ControlByteValues
        public const byte CONTROLBYTE_RTS = 0x10;
        public const byte CONTROLBYTE_CTS = 0x11;
        public const byte CONTROLBYTE_EndOfMsgACK = 0x13;
        public const byte CONTROLBYTE_ConnAbort = 0xff;
        public const byte CONTROLBYTE_BAM = 0x20;

        public const int ALL_NODES = -1;
        public const int DEFAULT_BLOCK_TIMEOUT = 100;
    }

    public class J1939Engine : IJ1939Engine
    {
        #region properties

        public byte ClientAddress { get; set; }
        /// <summary>
        /// Gets or sets the time in ms that RP1210 blocks while reading or sending messages.
        /// </summary>
        /// <value> The time in ms that RP1210 blocks while reading or sending messages.</value>
        public int BlockTimeout
        {
            get
            {
                return blockTimeout;
            }
            set
            {
                blockTimeout = value;
                // Inform the connection
                connection.SetBlockTimeout(blockTimeout);
            }
        }
        #endregion
        #region fields

        /// <summary>
        /// Provides object lock on serve engine data.
        /// </summary>
        private readonly object lockObj = new object();

        private readonly IConnection connection;
        private int blockTimeout;
        private bool isAddressClaimed;
        #endregion
        #region contructors

        /// <summary>
        /// Initializes a new instance of the <see
        /// cref="J1939Engine"/> class.
        /// </summary>
        /// <param name="connection">
        /// The <see cref="Connection"/> that provides connection to RP1210
        /// when exchange J1939 messages.
        /// </param>
        public J1939Engine(IConnection connection)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            this.connection = connection;
            this.ClientAddress = J1939Definitions.SA_DIAGNOSTIC_TOOL_1;

            if (!this.connection.Connected)
            {
                this.connection.Open(Common.Enums.Protocol.SAEJ1939);
            }
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region IJ1939Engine

        private static readonly int[] faultRequestPgns = 
        { 
            J1939Definitions.PGN_DM29,
            J1939Definitions.PGN_DM1, //Active DTCs
            J1939Definitions.PGN_DM2, //Previously Active DTCs
            J1939Definitions.PGN_DM6,
            J1939Definitions.PGN_DM12,//Emissions Related Active Faults
            J1939Definitions.PGN_DM23,//Previously Active MIL-Related Faults
            J1939Definitions.PGN_DM26,//Diagnostic Readiness 3
            J1939Definitions.PGN_DM27, //All Pending DTCs 
            J1939Definitions.PGN_DM28 //Permanent DTCs
        };

        /// <summary>
        /// Request a specific J1939 Parameter Group Number (PGN), which returns 
        /// one or more messages.
        /// </summary>
        /// <param name="dAddress">
        /// Destination addres of PGN request muessage.
        /// </param>
        /// <param name="sAddress">
        /// Source addresss of PGN request.
        /// </param>
        /// <param name="pgn">
        /// PGN that was requested.
        /// </param>
        /// <param name="priority">
        /// Message priority.
        /// </param>
        /// <param name="timeout">
        /// Time in milliseconds to wait for acting node to return response.
        /// </param>
        /// <param name="acknowledge">
        /// Acknowledge flag.
        /// </param>
        /// <returns>
        /// List of J1939 messages.
        /// </returns>
        public List<IJ1939Message> RequestPgn(byte dAddress, byte sAddress, int pgn, byte priority, int timeout, bool acknowledge = false)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            Baf.Utility.Tracing.Tracer.TraceVerbose("Requesting PGN dAddress = {0}, sAddress = {1}, pgn = {2}, priority = {3}, timeout = {4}, acknowledge = {5}", dAddress, sAddress, pgn, priority, timeout, acknowledge);
            List<IJ1939Message> result = new List<IJ1939Message>();

            Waf.VehicleCom.Properties.Settings settings = Properties.Settings.Default;

            int sleepIntervalMs = settings.J1939Engine_RequestPGN_PeriodicalSleepIntervalMs;
            int numAttempts = settings.J1939Engine_RequestPGN_NumberOfAttempts;

            lock (lockObj)
            {
                try
                {
                    if (connection == null)
                    {
                        throw new Exception("J1939Engine::RequestPGN() Adapter not available");
                    }

                    this.FiltersDiscardAll();
                    System.Threading.Thread.Sleep(sleepIntervalMs);

                    this.ClearRxBuffer();
                    System.Threading.Thread.Sleep(sleepIntervalMs);

                    this.AddFilter(pgn, sAddress, priority);

                    if ((pgn == J1939Definitions.PGN_DM11 || pgn == J1939Definitions.PGN_DM3) || acknowledge)
                    {
                        Baf.Utility.Tracing.Tracer.TraceVerbose("Adding PGN_ACK filter for address{0} PGN={1}", dAddress, pgn);
                        this.AddFilter(J1939Definitions.PGN_ACK, dAddress, priority);
                    }

                    //Add Address claim request here to avoid sending it in every attempts in attempt function
                    //only request address claim for PGNs where a msg may present in bus Network constantly. Skip the re-transmissions.
                    if (!isAddressClaimed && faultRequestPgns.Contains(pgn))
                    {
                        Baf.Utility.Tracing.Tracer.TraceVerbose("Attempting to claim address for PGN {0} and Source Address is {1}", pgn, sAddress);
                        this.ClaimAddress();

                        isAddressClaimed = true;
                    }

                    System.Threading.Thread.Sleep(sleepIntervalMs);

                    //if no successful message was reads we repeat the attempt
                    do
                    {
                        this.ClearRxBuffer();
                        System.Threading.Thread.Sleep(sleepIntervalMs);

                        // Request Fault in J1939
                        try
                        {
                            var attemptResult = AttemptToRequestPgn(dAddress, sAddress, pgn, priority, timeout, acknowledge);
                            result.AddRange(attemptResult);
                        }
                        catch (Adapter.Rp1210AdapterException ex)
                        {
                            Baf.Utility.Tracing.Tracer.TraceException(ex);
                            result.Add(new VehicleCom.SaeJ1939.J1939Message(ex.ErrorCode, ex.ErrorMessage, sAddress, pgn));
                            break;
                        }
                        catch (Exception ex)
                        {
                            Baf.Utility.Tracing.Tracer.TraceException(ex);
                            result.Add(new VehicleCom.SaeJ1939.J1939Message("", ex.Message, sAddress, pgn));
                            break;
                        }

                        numAttempts--;

                    } while (!acknowledge && (result.Count == 0 && numAttempts > 0));

                    Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
                    return result;
                }
                finally
                {
                    this.FiltersDiscardAll();
                    System.Threading.Thread.Sleep(sleepIntervalMs);
                    this.ClearRxBuffer();
                }
            }

        }


        private IEnumerable<J1939Message> AttemptToRequestPgn(byte dAddress, byte sAddress, int pgn, byte priority, int timeout, bool acknowledge)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            List<J1939Message> error = new List<J1939Message>();
            List<J1939Message> result = new List<J1939Message>();

            Waf.VehicleCom.Properties.Settings settings = Properties.Settings.Default;
            int sleepIntervalMs = settings.J1939Engine_RequestPGN_PeriodicalSleepIntervalMs;
            bool breakOnFirstInvalidRead = settings.J1939Engine_RequestPGN_BreakOnFirstInvalidRead;
            // Request necessary PGN
            byte[] msg = CreatePgnRequestMessage(dAddress, pgn, priority);
            this.SendMessage(msg, true);

            System.Threading.Thread.Sleep(sleepIntervalMs);

            System.Diagnostics.Stopwatch timer = System.Diagnostics.Stopwatch.StartNew();

            do
            {
                try
                {
                    byte[] data = ReadMessage(true); //Read message call

                    if (data == null)
                    {
                        if (acknowledge && (timer.ElapsedMilliseconds > J1939Definitions.DEFAULT_BLOCK_TIMEOUT))
                        {
                            break;
                        }
                        Baf.Utility.Tracing.Tracer.TraceVerbose(" Read message pump. No data, Time: " + timer.ElapsedMilliseconds);
                        //No data
                        if ((result.Count > 0) && breakOnFirstInvalidRead)
                        {
                            break;
                        }

                        System.Threading.Thread.Sleep(25);
                        continue;
                    }

                    if (acknowledge)
                    {
                        Baf.Utility.Tracing.Tracer.TraceVerbose(" Nack :" + data[10] + " Address: " + dAddress + " , Time: " + timer.ElapsedMilliseconds);
                    }

                    Baf.Utility.Tracing.Tracer.TraceVerbose("Read message pump. Message length: " + data.Length + " , Time: " + timer.ElapsedMilliseconds);
                    // Read message
                    J1939Message j1939Msg = new J1939Message(data, data.Length, this.connection.Echo);

                    if (IsJ1939MessageInvalid(j1939Msg, sAddress, pgn))
                    {
                        Baf.Utility.Tracing.Tracer.TraceVerbose("Read message pump. Wrong data.");
                        //Wrong data
                        if ((result.Count > 0) && breakOnFirstInvalidRead)
                        {
                            break;
                        }
                    }
                    else
                    {
                        //this is valid data
                        if (result.Count == 0 || !(result[result.Count - 1].Equals(j1939Msg)))
                        {
                            result.Add(j1939Msg);

                            if (acknowledge)
                            {
                                break;
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(25);
                }
                catch (Adapter.Rp1210AdapterException ex)
                {
                    error.Add(new VehicleCom.SaeJ1939.J1939Message(ex.ErrorCode, ex.ErrorMessage, sAddress, pgn));
                    break;
                }
                catch (Exception ex)
                {
                    error.Add(new VehicleCom.SaeJ1939.J1939Message("", ex.Message, sAddress, pgn));
                    break;
                }
            }
            while (timer.ElapsedMilliseconds < timeout);

            if (error.Count == 0)
            {
                error.AddRange(result.Except(error));
            }

            timer.Stop();

            Baf.Utility.Tracing.Tracer.TraceVerbose("Destination Address = {0}, Source Address = {1}, PGN = {2}, Priority = {3}, Number of Messages = {4}, Time: {5:N3} msec", dAddress, sAddress, pgn, priority, error.Count, timer.ElapsedMilliseconds);
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
            return error;
        }

        /// <summary>
        /// Validate the destination address for the response message while request is not global.
        /// Validate the destination address for the requested pgn response if request is global.
        /// Validate the PGN for the rsponse to request
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sAddress"></param>
        /// <param name="pgn"></param>
        /// <returns></returns>
        private bool IsJ1939MessageInvalid(J1939Message data, byte sAddress, int pgn)
        {
            return (((data.SourceAddress != sAddress) && (sAddress != J1939Definitions.DA_GLOBAL_ADDRESS)) ||
                        ((data.PGN != pgn) && (data.AcknowledgeStatus != J1939Acknowledge.ACK) && (data.Response.RequestedPGN != pgn)));
        }

        /// <summary>
        /// Creates request message for requested PGN
        /// </summary>
        /// <param name="dAddress"></param>
        /// <param name="pgn"></param>
        /// <param name="priority"></param>
        /// <returns></returns>
        private byte[] CreatePgnRequestMessage(byte dAddress, int pgn, byte priority)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            //build complete PGN request
            byte[] pgnRequestMessageData = new byte[9];

            //PGN
            Array.Copy(BitConverter.GetBytes(J1939Definitions.PGN_REQ), 0, pgnRequestMessageData, 0, 3);
            //Prepare priority
            pgnRequestMessageData[3] = priority;
            //CCH
            pgnRequestMessageData[4] = ClientAddress;

            //Prepare Destination address
            pgnRequestMessageData[5] = dAddress;
            //Prepare PGN, want to request
            Array.Copy(BitConverter.GetBytes(pgn), 0, pgnRequestMessageData, 6, 3);

            Baf.Utility.Tracing.Tracer.TraceVerbose("pgnRequestMessageData is {0}", pgnRequestMessageData);
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();

            return pgnRequestMessageData;
        }

        /// <summary>
        /// Read message from rp1210. 
        /// </summary>
        /// <param name="block"></param>
        /// <returns></returns>
        private byte[] ReadMessage(bool block)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

            byte[] data;
            if ((connection.Rp1210B == Common.Enums.Rp1210StandardType.RP1210A) && block)
            {
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Reset();
                timer.Start();
                do
                {
                    System.Threading.Thread.Sleep(10);
                    data = this.connection.ReadMessage(0); // Non-blocking
                    if ((data == null) || (data.Length != 0))
                    {
                        break;
                    }
                } while (timer.ElapsedMilliseconds < connection.BlockTimeout);
            }
            else
            {
                data = this.connection.ReadMessage(Convert.ToSByte(block));
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
            return data;
        }

        /// <summary>
        /// Send J1939 message over RP1210
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="block"></param>
        private void SendMessage(byte[] msg, bool block)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            if ((connection.Rp1210B == Common.Enums.Rp1210StandardType.RP1210A) && block)
            {
                System.Diagnostics.Stopwatch timer = new System.Diagnostics.Stopwatch();
                timer.Reset();
                timer.Start();
                do
                {
                    System.Threading.Thread.Sleep(10);
                    short res = this.connection.SendMessage(msg, 9, 0); // Non-blocking
                    if (res != 0)
                    {
                        break;
                    }
                } while (timer.ElapsedMilliseconds < this.connection.BlockTimeout);
            }
            else
            {
                this.connection.SendMessage(msg, 9, Convert.ToSByte(block));
            }
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Add a filter for a specific PGN, node, and priority combination.  
        /// The operation of this command is cumulative.  
        /// As filters are cleared with RP1210_FILTER_EXCLUSIVE, 
        /// all messages are once again allowed. 
        /// </summary>
        /// <param name="pgn">
        /// Parameter group.
        /// </param>
        /// <param name="sourceAddress">
        /// Requests only messages for given source id. 
        /// </param>
        /// <param name="priority">
        /// Priority to listen for when filtering.
        /// </param>
        private void AddFilter(int pgn, byte sourceAddress, byte priority)
        {
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

                const int FILTER_J1939_COMPLEX_LENGTH_WITH_DEST = 7;

                byte[] complexCommand = new byte[FILTER_J1939_COMPLEX_LENGTH_WITH_DEST];

                //complex filtering command
                //init all filters
                if (this.connection.Rp1210B != Common.Enums.Rp1210StandardType.RP1210A)
                {
                    complexCommand[0] = J1939Definitions.FILTER_INCLUSIVE;

                    this.connection.SendCommand(RP1210Definitions.CMD_SET_J1939_FILTER_TYPE, complexCommand, 1);
                }

                if (sourceAddress == J1939Definitions.DA_GLOBAL_ADDRESS)
                {
                    complexCommand[0] = J1939Definitions.FILTER_J1939_PGN;
                }
                else
                {
                    complexCommand[0] = (byte)(J1939Definitions.FILTER_J1939_PGN | J1939Definitions.FILTER_J1939_SOURCE);
                }

                Array.Copy(BitConverter.GetBytes(pgn), 0, complexCommand, 1, 3);
                complexCommand[4] = priority;
                complexCommand[5] = sourceAddress;
                complexCommand[6] = this.ClientAddress;

                short result = this.connection.SendCommand(RP1210Definitions.CMD_SET_MESSAGE_FILTERING_FOR_J1939, complexCommand, FILTER_J1939_COMPLEX_LENGTH_WITH_DEST);

                Baf.Utility.Tracing.Tracer.TraceVerbose("Result from sendCommand is {0}", result);

                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Remove all message type filters.If all of the filters are
        /// removed, the DLL allows all the messages.
        /// </summary>
        /// <returns>Return status: 0 - no errors, negative - see specification for details.</returns>
        public short RemoveAllFilters()
        {
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

                byte[] complexCommand = new byte[1];

                short result = this.connection.SendCommand(RP1210Definitions.CMD_SET_ALL_FILTER_STATES_TO_PASS,
                                                      complexCommand, 0);

                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// Discard all messages, unaffected by changes to prior filter settings.most
        /// recently occured in FILTER_INCLUSIVE or FILTER_EXCLUSIVE commands.
        /// </summary>
        /// <returns>
        /// Return status: 0 - no errors, negative - see specification for details.
        /// </returns>
        public short FiltersDiscardAll()
        {
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

                byte[] complexCommand = new byte[1];

                if (this.connection.Rp1210B != Common.Enums.Rp1210StandardType.RP1210A)
                {
                    complexCommand[0] = J1939Definitions.FILTER_INCLUSIVE;
                    this.connection.SendCommand(RP1210Definitions.CMD_SET_J1939_FILTER_TYPE, complexCommand, 1);
                }

                short result = this.connection.SendCommand(RP1210Definitions.CMD_SET_ALL_FILTER_STATES_TO_DISCARD,
                                                      complexCommand, 0);

                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// Clear filters, allow prior to call to FiltersPassAll to pass messages again.
        /// </summary>
        /// <returns>
        /// Return status: 0 - no errors, negative - see specification for details.
        /// </returns>
        public short FiltersPassAll()
        {
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();

                byte[] complexCommand = new byte[1];

                short result = this.connection.SendCommand(RP1210Definitions.CMD_SET_ALL_FILTER_STATES_TO_PASS,
                                                      complexCommand, 0);

                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// Clear read buffer.
        /// </summary>
        private void ClearRxBuffer()
        {
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
                try
                {
                    byte[] msgBuffer;
                    do
                    {
                        msgBuffer = this.connection.ReadMessage(0);
                    }
                    while ((msgBuffer != null) && (msgBuffer.Length > 0));

                    return;
                }
                catch (Exception ex)
                {
                    Baf.Utility.Tracing.Tracer.TraceException(ex);
                }
                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// The originating controller application transmits a unicast address claimed message with 
        /// its 64-bit NAME and source address.
        /// If any other controller application detects a conflict by having the same source address
        /// and has a smaller NAME than the controller application's NAME, it must aim to a new, non conflicting source address.  
        /// In the case of two controller applications claiming the same address the one 
        /// with the smallerNAME value has priorityand will be allowed to continue using
        /// the address. 
        /// </summary>
        public short ClaimAddress()
        {
            System.Threading.Thread.Sleep(15);//sleep to allow activecoms to populate receive buffer.
            lock (lockObj)
            {
                Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
                short result;

                try
                {
                    Random rnd = new Random();
                    byte[] complexCommand = new byte[10];

                    // Payload of the message is DA + Name field
                    // DA is source address to use.
                    // Contents of name field defines functionality onlu for vendor 0 - 127

                    complexCommand[0] = this.ClientAddress;
                    // Name
                    for (int i = 1; i <= 8; i++)
                    {
                        int rndByte = rnd.Next(0, 100);
                        complexCommand[i] = Convert.ToByte(rndByte);
                    }

                    complexCommand[(complexCommand.Length - 1)] = 0;

                    result = connection.SendCommand(RP1210Definitions.CMD_PROTECT_J1939_ADDRESS, complexCommand, 10);
                }
                catch (Exception ex)
                {
                    Baf.Utility.Tracing.Tracer.TraceException(ex);
                    result = -1;
                }
                Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
                return result;
            }
        }
        #endregion
    }
}
