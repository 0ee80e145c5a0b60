/*
 * Talks to the MR System through its control executable and a TCP socket. Fetch is the entry
 * point: it connects, starting the MR System first if the process check finds it stopped, writes
 * the UTF-8 request, polls up to ten seconds for data, then reads until the closing xmlresponse
 * tag and stores the raw reply as the link. Start, Stop and RestartMRSystem run the control
 * executable with a start or stop argument and confirm the outcome through MRSetting.IsRunning.
 * One shared LinkInfo collects the outcome, and failing steps trace the exception and record an
 * error code on it rather than throwing.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SeldeVan.Waf.InformationLinkService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.DiagnosticManualLink.Properties;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// This class is for communicating with the MR System.
    /// Basically, a TCP/IP based communication.
    /// </summary>
    internal class MRCommunication
    {
        /// <summary>
        /// Variable to hold instance of TcpClient class.
        /// </summary>
        private TcpClient _tcpClient;
        /// <summary>
        /// Connected flag.
        /// </summary>
        private Boolean _isConnected;
        /// <summary>
        /// Wait flag.
        /// </summary>
        private Boolean _wait;
        /// <summary>
        /// Network stream.
        /// </summary>
        private NetworkStream _networkStream;
        /// <summary>
        /// Lock instance.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Link info instance.
        /// </summary>
        private LinkInfo _linkInfo;
        /// <summary>
        /// Restart flag.
        /// </summary>
        Boolean restart = false;

        /// <summary>
        /// Instance constructor. 
        /// </summary>
        public MRCommunication()
        {
            // Created once and returned by every Fetch on this instance, so a later call starts
            // with the flag and error left by the previous one until a step overwrites them.
            _linkInfo = new LinkInfo();
        }

        /// <summary>
        /// Method to Start the MR System.
        /// </summary>
        /// <returns></returns>
        internal Boolean Start()
        {
            string methodName = "MRCommunication.Start()";
            Tracer.TraceVerboseEntered();
            Boolean retVal = false;
            try
            {
                // Runs the control executable with the start argument and blocks until it exits or
                // the configured wait runs out.
                StartMRSystemProcess(methodName, Settings.Default.CommStartArgument);
                if (MRSetting.IsRunning())
                {
                    Tracer.TraceVerbose("MR System is running. Returning true for Start().");
                    retVal = true;
                }
                else
                {
                    // The restart flag stops the recursion: RestartMRSystem calls Start again, and
                    // that nested call sees the flag set and does not retry a second time.
                    if (!restart)
                    {
                        restart = true;
                        Tracer.TraceVerbose("MR System didn't start. Retry once.");
                        // Restart the MR System.
                        this.RestartMRSystem();
                    }
                    Tracer.TraceVerbose("MR System is stopped. Returning false for Start().");
                    // The outer call returns false even when the retry brought the MR System up,
                    // because the nested Start's result is not passed back.
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                // Cleared so the next independent Start may retry once again; a nested call clears
                // it too before the outer call finishes.
                restart = false;
            }
            Tracer.TraceVerboseLeaving();
            return retVal;
        }

        /// <summary>
        /// Method to stop the MR System.
        /// </summary>
        /// <returns></returns>
        internal Boolean Stop()
        {
            Boolean retVal = false;
            string methodName = "MRCommunication.Stop()";
            Tracer.TraceVerboseEntered();
            try
            {
                StartMRSystemProcess(methodName, Settings.Default.CommStopArgument);
                //Pausing the current thread for a second to get the Process up and running.

                Thread.Sleep(1000);
                // True is returned only when the process check no longer finds the MR System, so a
                // shutdown slower than the one-second pause reports false.
                if (MRSetting.IsRunning())
                {
                    Tracer.TraceVerbose("MR System is still running. Returning false for Stop().");
                    retVal = false;
                }
                else
                {
                    Tracer.TraceVerbose("MR System is stopped. Returning true for Stop().");
                    retVal = true;
                }
            }
            catch(Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
            return retVal;
        }

        /// <summary>
        /// Method to fetch data from MR System.
        /// </summary>
        /// <param name="data">XML data.</param>
        /// <returns>LinkInfo type.</returns>
        internal LinkInfo Fetch(string data)
        {
            //Tracing
            string methodName = "MRCommunication.Fetch()";
            string tracingVariable = string.Empty;
            Tracer.TraceVerboseEntered();

            // Performs connect, send, wait and read, writing the outcome into _linkInfo;
            // DiagnosticLink then holds the raw reply text, not an extracted link.
            ReceivePacket(data);
            Tracer.TraceVerbose(String.Format("Packet received. Link= {0}", _linkInfo.DiagnosticLink));

            Tracer.TraceVerboseLeaving();
            return _linkInfo;
        }

        /// <summary>
        /// Method to restart MR System.
        /// </summary>
        internal void RestartMRSystem()
        {
            string methodName = "MRCommunication.RestartMRSystem()";
            Tracer.TraceVerboseEntered();
            // Drops any open socket so the next Connect builds a new one; the result is ignored,
            // so having no connection does not block the restart.
            this.Disconnect();
            // Start is tried only after Stop confirms the MR System is down, and its result is not
            // returned.
            if (Stop())
            {
                Start();
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Method to start MR System Process.
        /// </summary>
        /// <param name="methodName">Name of the method to write tracer.</param>
        /// <param name="argument">stop/start</param>
        private void StartMRSystemProcess(string methodName, string argument)
        {
            using (Process process = new Process())
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WorkingDirectory = MRSetting.GetInstallDirectory() + "\\";
                startInfo.FileName = MRSetting.GetInstallDirectory() + "\\" + Settings.Default.MRSystemFileName;
                startInfo.Arguments = argument;
                startInfo.UseShellExecute = true;
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.CreateNoWindow = true;
                Tracer.TraceVerbose("Working Directory: " + startInfo.WorkingDirectory);
                Tracer.TraceVerbose("File Name: " + startInfo.FileName);

                process.StartInfo = startInfo;
                process.Start();
                // WaitForExit takes milliseconds; a control process still alive after that wait is
                // killed, so the call returns instead of hanging on it.
                process.WaitForExit(Settings.Default.WaitForExit);
                if (!process.HasExited)
                {
                    Tracer.TraceInformation("MR System didn't exit. Killing the process.");
                    process.Kill();
                }
            }
        }

        /// <summary>
        /// Method to connect to the MR System.
        /// </summary>
        /// <returns>Flag indicating if the connection was successful.</returns>
        private Boolean Connect()
        {
            Tracer.TraceVerboseEntered();
            // Starts from the cached flag, so when a connection is already marked open no new
            // socket is made and true is returned at once.
            Boolean isConnected = _isConnected;
            string methodName = "MRCommunication.Connect()";
            try
            {
                // Makes sure the MR System processes exist before connecting; Start's result is
                // not checked, so a failed start shows up later as a connect error.
                if (!MRSetting.IsRunning())
                {
                    Start();
                }

                if (!isConnected)
                {
                    if (_tcpClient != null)
                    {
                        _tcpClient.Close();
                    }
                    _tcpClient = new TcpClient();
                    // Timeouts in milliseconds come from settings; the port is read from the
                    // registry on every new connection.
                    _tcpClient.ReceiveTimeout = Settings.Default.ReceiveTimeout;
                    _tcpClient.SendTimeout = Settings.Default.SendTimeout;
                    _tcpClient.Connect(Settings.Default.TcpServer, MRSetting.GetControlTcpPort());

                    NetworkStream stream = _tcpClient.GetStream();
                    if (stream.CanWrite && stream.CanRead)
                    {
                        isConnected = true;
                    }
                    else if (!stream.CanRead || !stream.CanWrite)
                    {
                        // A stream that cannot both read and write is reported as a SocketIOError
                        // and the connection is torn down.
                        isConnected = false;
                        _linkInfo.IsSuccess = false;
                        SocketIOError socketIOError = new SocketIOError();
                        _linkInfo.Error = new Error(socketIOError.Code, socketIOError.Description, socketIOError.Source);
                        Disconnect();
                    }
                   
                    _networkStream = _tcpClient.GetStream();
                    // ReadTimeout makes a blocked Read throw instead of waiting forever;
                    // ReadFromNetworkStream reports that as a SocketError.
                    _networkStream.ReadTimeout = Settings.Default.ReadTimeout;
                    // Stores the outcome so later calls can skip reconnecting.
                    _isConnected = isConnected;
                }
            }
            catch (Exception ex)
            {
                // The exception message is recorded with Connect as the second argument, and a
                // fresh attempt that failed returns false.
                _linkInfo.Error = new Error(ex.Message, "Connect");
                Tracer.TraceException(ex);
                if (!_isConnected && _tcpClient != null)
                {
                    _tcpClient.Close();
                }
            }
            Tracer.TraceVerboseLeaving();
            return isConnected;
        }

        /// <summary>
        /// Method to close the tcp connection.
        /// </summary>
        /// <returns>Flag indicating if the connection was closed successfuly.</returns>
        private Boolean Disconnect()
        {
            Boolean retVal = false;
            string methodName = "MRCommunication.Connect()";
            //Tracing
            Tracer.TraceVerboseEntered();

            try
            {

                // Before any connection exists these fields are null; the resulting exception is
                // traced and false is returned, leaving _isConnected as it was.
                _networkStream.Close();
                _tcpClient.Close();

                _networkStream.Dispose();
                _networkStream = null;
                _tcpClient = null;
                _isConnected = false;
                retVal = true;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                retVal = false;
            }

            Tracer.TraceVerboseLeaving();

            return retVal;
        }

        /// <summary>
        /// Method to receive information from MR System.
        /// </summary>
        /// <param name="data">Request Packet.</param>
        private void ReceivePacket(string data)
        {
            string methodName = "MRCommunication.ReceivePacket()";
            Tracer.TraceVerboseEntered();
            try
            {
                // Nothing is sent if Connect fails, and the error it recorded stays on _linkInfo.
                if (Connect())
                {
                    SendPacket(data);
                    if (Wait())
                    {
                        // Success is set before reading; ReadFromNetworkStream sets it back to
                        // false if the read throws.
                        _linkInfo.IsSuccess = true;
                        ReadFromNetworkStream();
                    }
                    else
                    {
                        _linkInfo.IsSuccess = false;
                        // This replaces whatever Wait recorded, so an exception inside Wait is
                        // also reported as a timeout.
                        TimeOutError error = new TimeOutError();
                        _linkInfo.Error = new Error(error.Code, error.Description, error.Source);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
                  
            Tracer.TraceVerboseLeaving();

        }

        /// <summary>
        /// Method to send information from MR System.
        /// </summary>
        /// <param name="data">Request Packet.</param>
        private void SendPacket(string data)
        {
            string methodName = "MRCommunication.SendPacket()";
            Tracer.TraceVerboseEntered();
            try
            {
                if (_tcpClient == null)
                {
                    _tcpClient = new TcpClient();
                }

                // Connect normally returns the cached open connection here, since ReceivePacket
                // has just connected, so no second socket is opened.
                this._isConnected = Connect();
                WriteToNetworkStream(data);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Method to write to the data stream.
        /// </summary>
        /// <param name="data">Request Packate.</param>
        private void WriteToNetworkStream(string data)
        {
            string methodName = "MRCommunication.WriteToNetworkStream()";
            Tracer.TraceVerboseEntered();
            try
            {
                if (_isConnected)
                {
                    // The whole request is written as UTF-8 in one call, with no length prefix or
                    // terminator added.
                    Byte[] bytes = Encoding.UTF8.GetBytes(data);
                    _networkStream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                // A write failure is recorded as an IOError; ReceivePacket still goes on to Wait
                // afterwards.
                _linkInfo.IsSuccess = false;
                IOError error = new IOError();
                _linkInfo.Error = new Error(error.Code, error.Description, error.Source);
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Method to read data from the data stream.
        /// </summary>
        /// <returns>Response Packet.</returns>
        private void ReadFromNetworkStream()
        {
            string methodName = "MRCommunication.ReadFromNetworkStream()";
            string responseData = string.Empty;
            Tracer.TraceVerboseEntered();
            try
            {
                // Ten-byte chunks: a 95-byte reply takes at least ten reads, the last of them
                // carrying five bytes.
                Byte[] bytes = new Byte[10];
                Decoder decoder = Encoding.UTF8.GetDecoder();
                Char[] chars = new Char[10];
                // Starting at -1 lets the loop condition pass on the first check, even before any
                // data is available.
                int readBytes = -1;

                // The answer may come in several segments: reading goes on until its closing tag has come
                // (or the MR System closes the connection).
                while (_networkStream.DataAvailable || (readBytes != 0 && !responseData.Contains("</xmlresponse>")))
                {
                    // Read blocks until at least one byte arrives or ReadTimeout expires, and
                    // returns 0 once the MR System closes the connection, which ends the loop when
                    // nothing else is buffered.
                    readBytes = _networkStream.Read(bytes, 0, 10);
                    // The Decoder keeps an incomplete UTF-8 sequence that is cut at a chunk
                    // boundary and emits the character once its remaining bytes arrive, so
                    // multi-byte characters survive the ten-byte split.
                    int charCount = decoder.GetChars(bytes, 0, readBytes, chars, 0);
                    responseData = responseData + new string(chars, 0, charCount);
                }

                Tracer.TraceVerbose(String.Format("Received data: {0}", responseData));
                // The raw text is stored unparsed, including anything the MR System sent before
                // the xmlresponse element.
                _linkInfo.DiagnosticLink = responseData;
                Tracer.TraceVerboseLeaving();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                // Any read failure, a timeout included, marks the result as failed with a
                // SocketError.
                _linkInfo.IsSuccess = false;
                SocketError error = new SocketError();
                _linkInfo.Error = new Error(error.Code, error.Description, error.Source);
            }
        }

        /// <summary>
        /// Method to wait for server response.
        /// This will wait for 10 seconds.
        /// </summary>
        /// <returns>Flag indicating whether the waiting was successful.</returns>
        private Boolean Wait()
        {
            long eventCounter = 0;
            // 100 polls of 100 ms give at most ten seconds of sleeping.
            long maxCounter = 100; //10 seconds
            // The lock serializes Wait calls that share this instance, so two threads never poll
            // the same stream at once.
            lock (_locker)
            {
                try
                {
                    while (eventCounter < maxCounter)
                    {
                        eventCounter++;
                        Thread.Sleep(100);
                        // Returns on the first poll that finds buffered data, so readiness is
                        // noticed within about 100 ms.
                        if (_networkStream.DataAvailable)
                        {
                            return true;
                        }
                    }
                }
                //Adding type exception to get the generic Exception
                catch (Exception ex)
                {
                    
                    UnknownError error = new UnknownError();
                    // Any failure while polling, such as a null stream, is reported as
                    // UnknownError with the exception message appended.
                    _linkInfo.Error = new Error(error.Code, error.Description + Environment.NewLine + ex.Message, error.Source);
                    return false;
                }
            }
            TimeOutError timeOut = new TimeOutError();
            _linkInfo.Error = new Error(timeOut.Code, timeOut.Description, timeOut.Source);
            return false;
        }
    }
}
