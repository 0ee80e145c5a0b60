/*
 * Turns each host request into a serialized protocol message, sends it over the current socket
 * connection and blocks until the reply arrives. A one-second timer creates the connection, stops
 * itself once it is connected, and is restarted when the connection drops. Incoming lines arrive
 * on the connection's reader thread. Key events and replay-finished events are raised straight
 * away. Every other message is queued and signalled to the waiting reader. Each public request
 * therefore sends before it reads, and replies are paired with requests only by the order in which
 * they arrive.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract;
using SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Schema;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi
{
    public sealed class GradeXSocketService : IGradeXUiService, IDisposable
    {
        private readonly object connectionLock = new object();
        /// <summary>
        /// Replies waiting for ReadMessage; the reader thread and the calling thread both use it,
        /// so every access locks on the queue itself.
        /// </summary>
        private readonly Queue<Protocol> responseQueue;
        /// <summary>
        /// Auto-reset: each Set releases exactly one ReadMessage wait, which matches one queued
        /// reply.
        /// </summary>
        private readonly EventWaitHandle responseEvent;
        /// <summary>
        /// Manual-reset: it stays signalled for as long as a connection is usable, so every
        /// SendMessage passes at once until a drop resets it.
        /// </summary>
        private readonly EventWaitHandle connectionEvent;
        private readonly Timer reconnectTimer;
        private readonly IGradeXSocketConnectionFactory connectionFactory;
        private IGradeXSocketConnection currentConnection;
        /// <summary>
        /// Set when creating a connection failed for a reason other than a plain connection error,
        /// such as a failed handshake; SendMessage rethrows it after its wait times out.
        /// </summary>
        private GradeXUiServiceException lastConnectionException;
        private bool disposed;

        public GradeXSocketService(IGradeXSocketConnectionFactory connectionFactory)
        {
            responseQueue = new Queue<Protocol>();
            responseEvent = new AutoResetEvent(false);
            connectionEvent = new ManualResetEvent(false);

            this.connectionFactory = connectionFactory;

            // A zero due time makes the first connection attempt right away on a thread-pool
            // thread; later attempts follow every second.
            reconnectTimer = new Timer(ConnectTimer, null, Timeout.Infinite, Timeout.Infinite);
            reconnectTimer.Change(TimeSpan.Zero, TimeSpan.FromSeconds(1d));
        }

        public event EventHandler<GradeXKeyEventArgs> KeyPressed;

        public event EventHandler ReplayFinished;

        /// <summary>
        /// Example: Calibrate becomes a SwitchFunctionRequest for FunctionType.Calibrate; a failed
        /// or missing result comes back as an exception, not as a return value.
        /// </summary>
        public void SwitchTab(GradeXTab tab)
        {
            Tracer.TraceVerbose("Tab switch {0}", tab);
            var protocol = new Protocol(new SwitchFunctionRequest { TargetFunction = GetFunctionType(tab) });
            SendMessage(protocol);
            var response = ReadMessage<SwitchFunctionResponse>(nameof(SwitchFunctionResponse));
            CheckResultSuccess(response.Result);
        }

        /// <summary>
        /// Every read makes a full network round trip, so reading this property can block for up to
        /// the send and read timeouts and can throw.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                var protocol = new Protocol(new IsBusyRequest());
                SendMessage(protocol);
                var response = ReadMessage<IsBusyResponse>(nameof(IsBusyResponse));
                CheckResultSuccess(response.Result);
                Tracer.TraceVerbose("IsBusy={0}", response.IsBusy);
                return response.IsBusy;
            }
        }

        public void ContextChanged()
        {
            Tracer.TraceVerbose("Context changed");
            var protocol = new Protocol(new ContextChangedRequest());
            SendMessage(protocol);
            var response = ReadMessage<ContextChangedResponse>(nameof(ContextChangedResponse));
            CheckResultSuccess(response.Result);
        }

        /// <summary>
        /// Same as Dispose, so a second call throws ObjectDisposedException.
        /// </summary>
        public void Close()
        {
            Dispose();
        }

        public void ApplicationFinished()
        {
            Tracer.TraceVerbose("Application Finished");
            var protocol = new Protocol(new ApplicationFinishedRequest());
            SendMessage(protocol);
            var response = ReadMessage<ApplicationFinishedResponse>(nameof(ApplicationFinishedResponse));
            CheckResultSuccess(response.Result);
        }

        public void StartReplay(string replayId, string replayFile)
        {
            Tracer.TraceVerbose("Start Replay");
            var protocol = new Protocol(new StartReplayRequest { ReplayFile = replayFile, ReplayId = replayId });
            SendMessage(protocol);
            var response = ReadMessage<StartReplayResponse>(nameof(StartReplayResponse));
            CheckResultSuccess(response.Result);
        }

        public void StopReplay()
        {
            Tracer.TraceVerbose("Stop Replay");
            var protocol = new Protocol(new StopReplayRequest());
            SendMessage(protocol);
            var response = ReadMessage<StopReplayResponse>(nameof(StopReplayResponse));
            CheckResultSuccess(response.Result);
        }

        private void ConnectTimer(object status)
        {
            // The unlocked check skips the lock on every tick while connected; the second check
            // inside the lock stops two overlapping ticks from both creating a connection.
            if (this.currentConnection != null)
            {
                return;
            }

            lock (this.connectionLock)
            {
                if (this.currentConnection != null || this.disposed)
                {
                    return;
                }

                try
                {
                    this.currentConnection = this.connectionFactory.CreateConnection();
                    // Handlers are attached before connectionEvent is set, and SendMessage waits
                    // for that event, so no request goes out before its reply has a subscriber.
                    this.currentConnection.MessageReceived += this.MessageReceived;
                    this.currentConnection.ConnectionDropped += this.ConnectionDropped;
                    this.lastConnectionException = null;
                    this.connectionEvent.Set();
                    // Stops the timer; ConnectionDropped restarts it.
                    this.reconnectTimer.Change(Timeout.Infinite, Timeout.Infinite);
                }
                catch (GradeXUiServiceConnectionException)
                {
                    // Ignore connection exceptions. The timer will reconnect.
                }
                catch (GradeXUiServiceException ex)
                {
                    // The timer keeps running here too, so the attempt repeats each second while
                    // callers get this error from SendMessage.
                    this.lastConnectionException = ex;
                }
            }
        }

        private void ConnectionDropped(object sender, EventArgs e)
        {
            // Reset first so that new requests wait for the next connection instead of writing to
            // the one being removed.
            this.connectionEvent.Reset();
            this.ClearConnection();

            lock (this.responseQueue)
            {
                // Replies from the lost connection are discarded so that a later request cannot
                // read one of them as its own.
                this.responseQueue.Clear();
                this.responseEvent.Reset();
            }

            Tracer.TraceWarning("Connection was dropped. Trying to reconnect...");

            // Restarts the attempts immediately and then once per second, the same schedule as at
            // construction.
            this.reconnectTimer.Change(TimeSpan.Zero, TimeSpan.FromSeconds(1d));
        }

        private void MessageReceived(object sender, GradeXMessageReceivedEventArgs e)
        {
            // This runs on the connection's reader thread, so KeyPressed and ReplayFinished
            // handlers run there too, not on the WPF UI thread.
            var protocol = e.Message.Deserialize();
            Tracer.TraceVerbose("Received message of type " + protocol.MessageChoice);

            // The remote side sends these without a request, so they are never queued and never
            // pair with a waiting ReadMessage.
            if (protocol.MessageChoice == ProtocolMessageType.KeyEvent)
            {
                if (KeyPressed != null)
                {
                    var keyEvent = (KeyEvent)protocol.Message;
                    KeyPressed(this, new GradeXKeyEventArgs(keyEvent.Key));
                }
            }
            else if (protocol.MessageChoice == ProtocolMessageType.ReplayFinishedEvent)
            {
                if (ReplayFinished != null)
                {
                    ReplayFinished(this, new EventArgs());
                }
            }
            else
            {
                lock (this.responseQueue)
                {
                    this.responseQueue.Enqueue(protocol);
                }

                this.responseEvent.Set();
            }
        }

        /// <summary>
        /// The type argument is used only for tracing; matching uses T. The method waits at most 20
        /// seconds for the signal and then takes the oldest queued reply. The expected type is
        /// returned, an ErrorResponse becomes a remote exception, and anything else becomes a
        /// protocol exception.
        /// </summary>
        private T ReadMessage<T>(string type)
        {
            Tracer.TraceVerbose("Request to read message of type " + type);
            if (!this.responseEvent.WaitOne(TimeSpan.FromSeconds(20d)))
            {
                throw new GradeXUiServiceReadTimeoutException("Timeout waiting for response.");
            }

            lock (this.responseQueue)
            {
                var protocol = this.responseQueue.Dequeue();
                if (protocol.Message is T)
                {
                    return (T)protocol.Message;
                }

                if (protocol.MessageChoice == ProtocolMessageType.ErrorResponse)
                {
                    var error = (ErrorResponse)protocol.Message;
                    throw new GradeXUiServiceRemoteException($"Unrecognized request. Remote message: {error.Message}");
                }

                throw new GradeXUiServiceProtocolException($"Invalid response. Expecting {typeof(T).Name}, found {protocol.MessageChoice}");
            }
        }

        /// <summary>
        /// Waits up to 10 seconds for a connection. On timeout it throws the stored creation error
        /// if there is one, and otherwise the generic timeout.
        /// </summary>
        private void SendMessage(Protocol protocol)
        {
            Tracer.TraceVerbose("Sending message of type " + protocol.MessageChoice);
            if (!this.connectionEvent.WaitOne(TimeSpan.FromSeconds(10d)))
            {
                if (this.lastConnectionException != null)
                {
                    throw this.lastConnectionException;
                }

                throw new GradeXUiServiceConnectionTimeoutException("Timeout waiting for available socket connection.");
            }

            var connection = this.currentConnection;
            if (connection == null)
            {
                throw new GradeXUiServiceConnectionTimeoutException("Socket connection is not available.");
            }

            lock (this.responseQueue)
            {
                // A reply that came after its request had timed out is discarded, so that this request
                // cannot read it as its own.
                this.responseQueue.Clear();
                this.responseEvent.Reset();
            }

            connection.WriteLine(protocol.Serialize());
        }

        /// <summary>
        /// A null Result means the reply lacked the field and counts as a protocol error; Success
        /// false carries the remote ErrorMessage into an operation exception.
        /// </summary>
        private static void CheckResultSuccess(RequestResult result)
        {
            if (result == null)
            {
                throw new GradeXUiServiceProtocolException("Received an incomplete response. Missing Result field.");
            }

            if (!result.Success)
            {
                throw new GradeXUiServiceOperationException($"Remote operation failed. Remote message: {result.ErrorMessage}");
            }
        }

        /// <summary>
        /// One-to-one mapping; a value outside the five cases, such as (GradeXTab)99, falls through
        /// to ArgumentException.
        /// </summary>
        private static FunctionType GetFunctionType(GradeXTab tab)
        {
            switch (tab)
            {
                case GradeXTab.Diagnose:
                    return FunctionType.Diagnose;
                case GradeXTab.Calibrate:
                    return FunctionType.Calibrate;
                case GradeXTab.Test:
                    return FunctionType.Test;
                case GradeXTab.Program:
                    return FunctionType.Program;
                case GradeXTab.Replay:
                    return FunctionType.Replay;
            }

            throw new ArgumentException($"Unknown tab {tab}", nameof(tab));
        }

        private void ClearConnection()
        {
            if (this.currentConnection == null)
            {
                return;
            }

            // Handlers come off before Close so that neither of them receives anything from this
            // connection's shutdown.
            this.currentConnection.ConnectionDropped -= this.ConnectionDropped;
            this.currentConnection.MessageReceived -= this.MessageReceived;
            this.currentConnection.Close();
            this.currentConnection = null;
        }

        #region IDisposable Support

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second call throws. Only the disposing path releases anything; when called from the
        /// finalizer, the connection and wait handles are left alone and the object is only marked
        /// disposed.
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
                lock (this.connectionLock)
                {
                    this.ClearConnection();
                }

                this.reconnectTimer.Dispose();
                this.responseEvent.Close();
                this.connectionEvent.Close();
            }
        }

        ~GradeXSocketService()
        {
            this.Dispose(false);
        }

        #endregion
    }
}
