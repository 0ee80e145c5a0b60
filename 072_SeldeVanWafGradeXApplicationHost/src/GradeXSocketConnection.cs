/*
 * Owns one IPv4 TCP connection to the given address and port. It answers the peer's greeting by
 * echoing it back, then reads UTF-8 lines on a background thread and raises one event per
 * non-empty line. A closed or failing stream raises ConnectionDropped once and ends the thread.
 * Writes go out one line at a time under a lock, and Close tears down the reader, writer, stream
 * and socket.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi
{
    internal sealed class GradeXSocketConnection : IDisposable, IGradeXSocketConnection
    {
        private readonly Socket socket;
        private readonly NetworkStream networkStream;
        private readonly StreamWriter writer;
        private readonly StreamReader reader;
        private readonly Thread readerThread;
        private bool disposed;

        public event EventHandler<GradeXMessageReceivedEventArgs> MessageReceived;

        public event EventHandler ConnectionDropped;

        public GradeXSocketConnection(string address, int port)
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(address, port);
                Tracer.TraceInformation("Connected to {0}:{1}", address, port);
            }
            catch (SocketException ex)
            {
                socket?.Close();
                // Wrapped in the connection exception type, which the service's timer swallows and
                // then retries.
                throw new GradeXUiServiceConnectionException($"Error occurred trying to connect to {address}:{port}.", ex);
            }

            // No byte-order mark, so the first line the peer receives begins with the greeting
            // rather than with marker bytes.
            var utf8NoBom = new UTF8Encoding(false);

            // false means the stream does not own the socket; Dispose closes the socket
            // separately.
            networkStream = new NetworkStream(socket, false);
            // AutoFlush sends each line at once; otherwise a request could sit in the buffer while
            // the service waits for its reply.
            writer = new StreamWriter(networkStream, utf8NoBom) { AutoFlush = true };
            reader = new StreamReader(networkStream, Encoding.UTF8);

            // The handshake runs before the reader thread starts, so the greeting is consumed here
            // and never reaches MessageReceived.
            try
            {
                InitializeSocket();
            }
            catch
            {
                socket.Close();
                reader.Dispose();
                throw;
            }

            // A background thread, so a blocked read does not keep the process alive.
            readerThread = new Thread(BackgroundReader) { IsBackground = true };

            readerThread.Start();
        }

        public void WriteLine(string text)
        {
            try
            {
                // Serializes writers on different threads so that two lines never interleave on
                // the wire.
                lock (writer)
                {
                    writer.WriteLine(text);
                }
            }
            catch (IOException ex)
            {
                throw new GradeXUiServiceWriteException("Cannot write to socket.", ex);
            }
        }

        public void Close()
        {
            this.Dispose();
        }

        private void InitializeSocket()
        {
            // Allows five seconds for the greeting; the finally block restores -1 (no timeout) so
            // the background reader can wait indefinitely between messages.
            networkStream.ReadTimeout = 5000;
            try
            {
                var greeting = reader.ReadLine();
                // Echoes the greeting back unchanged; if the greeting is null because the peer
                // closed the stream, only a line break is written.
                writer.WriteLine(greeting);
            }
            catch (SocketException ex)
            {
                throw new GradeXUiServiceHandshakeException(ex);
            }
            catch (IOException ex)
            {
                throw new GradeXUiServiceHandshakeException(ex);
            }
            finally
            {
                this.networkStream.ReadTimeout = Timeout.Infinite;
            }
        }

        private void BackgroundReader()
        {
            for (; ; )
            {
                string line;
                try
                {
                    line = reader.ReadLine();
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                    if (readerThread.IsAlive && ConnectionDropped != null)
                    {
                        ConnectionDropped(this, new EventArgs());
                    }

                    break;
                }

                // Null means the peer closed the stream, and it is handled the same way as a read
                // error.
                if (line == null)
                {
                    if (readerThread.IsAlive && ConnectionDropped != null)
                    {
                        ConnectionDropped(this, new EventArgs());
                    }

                    break;
                }

                // Blank lines are dropped without raising anything.
                if (!string.IsNullOrEmpty(line) && MessageReceived != null)
                {
                    MessageReceived(this, new GradeXMessageReceivedEventArgs(line));
                }
            }
        }

        #region IDisposable Support

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call throws ObjectDisposedException. The reader and writer are disposed before
        /// the stream, and the socket is closed last because the stream does not own it.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }

            this.disposed = true;
            if (disposing)
            {
                this.reader.Dispose();
                this.writer.Dispose();
                this.networkStream.Dispose();
                this.socket.Close();
            }
        }

        ~GradeXSocketConnection()
        {
            this.Dispose(false);
        }

        #endregion
    }
}
