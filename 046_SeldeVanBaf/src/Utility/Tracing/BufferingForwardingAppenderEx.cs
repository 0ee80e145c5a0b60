/*
 * Extends log4net's buffering forwarding appender so that forwarded batches are wrapped in start
 * and end marker lines. With NonLossyAfterTriggered set, the first triggered send switches the
 * appender to non-lossy mode with a larger buffer, so later events are forwarded as well. That
 * mode ends, and the old buffer size comes back, when a flushed batch no longer ends with a
 * triggering event. The three private fields carry this state between SendBuffer calls.
 */
using log4net.Appender;
using log4net.Core;

namespace SeldeVan.Baf.Utility.Tracing
{
    /// <summary>
    /// A forwarding appender with improved behaviour.
    /// </summary>
    public class BufferingForwardingAppenderEx : BufferingForwardingAppender
    {
        /// <summary>
        /// True inside a non-lossy block, from the first triggered send until a batch whose last
        /// event is not a triggering one.
        /// </summary>
        bool _nonLossyOverride = false;
        /// <summary>
        /// Buffer size recorded by the last SetBufferSize call; used to restore the size when a
        /// block ends.
        /// </summary>
        int _previousBufferSize = 0;
        int? _nonLossyBufferSize = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="BufferingForwardingAppender"/> class.
        /// </summary>
        public BufferingForwardingAppenderEx()
        {
            this.LogStartHeader = "=== FLIGHT RECORDER START ===";
            this.LogStopHeader = "=== FLIGHT RECORDER END ===";
        }

        /// <summary>
        /// If enabled no log messages will be ignored after the appender has been triggered once.
        /// </summary>
        public bool NonLossyAfterTriggered { get; set; }

        /// <summary>
        /// If NonLossyAfterTriggered is enabled then this buffer size will be used to deliver logging events if the appender has been triggered.
        /// Give this buffer size a large value so all messages are logged if NonLossyAfterTriggered is enabled.
        /// Default value is the appenders regular <see cref="BufferingForwardingAppender.BufferSize" /> setting value.
        /// </summary>
        public int NonLossyBufferSize
        {
            // When unset, this returns the current BufferSize, so entering a block leaves the
            // buffer size unchanged.
            get { return _nonLossyBufferSize == null ? this.BufferSize : _nonLossyBufferSize.Value; }
            set { _nonLossyBufferSize = value; }
        }

        /// <summary>
        /// The header that is logged before the first logging event in a non lossy block. 
        /// </summary>
        public string LogStartHeader { get; set; }

        /// <summary>
        /// The header that is logged after the last logging event in a non lossy block. 
        /// </summary>
        public string LogStopHeader { get; set; }

        /// <summary>
        /// Sends the contents of the buffer to the attached appenders.
        /// </summary>
        /// <param name="events">The events to send.</param>
        /// <remarks>
        /// <para>
        /// Should be overridden by derived classes to perform special
        /// buffering before calling <see cref="M:BufferForwardingAppender.SendFromBuffer"/>.
        /// </para>
        /// </remarks>
        /// <see cref="BufferingForwardingAppender.SendBuffer">BufferingForwardingAppender.SendBuffer</see>
        protected override void SendBuffer(LoggingEvent[] events)
        {
            // The order matters: the start marker must reach the attached appenders before the
            // batch, and the end marker after it.
            this.PreSendBuffer(events);

            base.SendBuffer(events);

            this.PostSendBuffer(events);
        }

        private void PreSendBuffer(LoggingEvent[] events)
        {
            if (this.NonLossyAfterTriggered == true)
            {
                this.SetLossyAccordingToReasonForSending(events);
            }
            else
            {
                // Assumes events holds at least one entry. The marker borrows that event's logger
                // name, thread and time stamp.
                base.SendBuffer(this.GetLoggingEvent(events[0], this.LogStartHeader));
            }
        }

        private void PostSendBuffer(LoggingEvent[] events)
        {

            // Override is false here only when PreSendBuffer has just ended the block, so the size
            // is restored once, at the block's end. For example, with BufferSize 100 and
            // NonLossyBufferSize 5000, the buffer holds 5000 during the block and 100 again
            // afterwards.
            if (this.NonLossyAfterTriggered == true && _nonLossyOverride == false)
            {
                this.SetBufferSize(_previousBufferSize);
            }

            if ((this.NonLossyAfterTriggered == false) || (this.NonLossyAfterTriggered == true && _nonLossyOverride == false))
            {
                base.SendBuffer(this.GetLoggingEvent(events[events.Length - 1], this.LogStopHeader));
            }
        }

        private LoggingEvent[] GetLoggingEvent(LoggingEvent asEvent, string message)
        {
            return new LoggingEvent[] { new LoggingEvent(new LoggingEventData { Level = Level.Debug, LoggerName = asEvent.LoggerName, ThreadName = asEvent.ThreadName, TimeStamp = asEvent.TimeStamp, Message = message })};
        }

        private void SetLossyAccordingToReasonForSending(LoggingEvent[] events)
        {

            if (_nonLossyOverride == true)
            {
                LoggingEvent lastEvent = events[events.Length - 1];
                // A batch that still ends with a triggering event keeps the block open, and no end
                // marker is sent for it.
                var isTriggeringEvent = this.Evaluator.IsTriggeringEvent(lastEvent);

                // This is the last message in a non lossy override sequence
                if (!isTriggeringEvent)
                {
                    _nonLossyOverride = false;
                    this.Lossy = true;
                }
            }
            else
            {
                // The buffer is enlarged and Lossy is cleared before the current batch is
                // forwarded, so the events that follow are buffered for sending instead of being
                // dropped.
                this.SetBufferSize(this.NonLossyBufferSize);
                base.SendBuffer(this.GetLoggingEvent(events[0], this.LogStartHeader));
                _nonLossyOverride = true;
                this.Lossy = false;
            }
        }

        private void SetBufferSize(int size)
        {
            // The size is recorded even when it does not change, so a later restore returns to
            // this same value.
            _previousBufferSize = this.BufferSize;

            if (size != this.BufferSize)
            {
                this.BufferSize = size;
                // ActivateOptions makes the base appender apply the new BufferSize.
                this.ActivateOptions();
            }
        }
    }
}
