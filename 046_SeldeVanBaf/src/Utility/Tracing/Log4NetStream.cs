/*
 * Turns bytes written to a stream into log4net Debug entries, one entry per CRLF-terminated line.
 * Write decodes each chunk as UTF-8, appends it to a pending buffer and logs every complete line.
 * Text after the last CRLF waits for later writes or for Dispose. Both paths take the same
 * instance lock around the shared buffer.
 */
namespace SeldeVan.Baf.Utility.Tracing
{
    using System;
    using System.IO;
    using log4net;

    /// <summary>
    /// Used for redirect output stream into log4net with Debug level.
    /// </summary>
    /// <threadsafety static="true" instance="true" />
    public class Log4NetStream : Stream
    {
        private ILog logger;
        /// <summary>
        /// Text received after the last CRLF; once Write returns it holds no CRLF.
        /// </summary>
        private string currentLine = string.Empty;

        public Log4NetStream(ILog logger)
        {
            if (logger == null)
            {
                throw new ArgumentNullException("logger");
            }

            this.logger = logger;
        }

        public override void Flush()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The last line may have no line break: it is logged when the stream is closed.
            lock (this)
            {
                if (this.currentLine.Length > 0)
                {
                    this.logger.Debug(this.currentLine);
                    this.currentLine = string.Empty;
                }
            }

            base.Dispose(disposing);
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return 0;
        }

        public override void SetLength(long value)
        {
        }

        /// <summary>
        /// Reading is not supported (CanRead is false); returning 0 reads as end of stream to
        /// callers.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            lock (this)
            {
                int index = -1;

                this.currentLine = this.currentLine + System.Text.Encoding.UTF8.GetString(buffer, offset, count);

                // Example: pending "a" plus chunk "b\r\nc\r\nd" logs "ab" and "c" and leaves "d"
                // pending. A lone "\n" does not end a line.
                index = this.currentLine.IndexOf("\r\n", StringComparison.InvariantCulture);

                while (index >= 0)
                {
                    this.logger.Debug(this.currentLine.Substring(0, index));
                    this.currentLine = this.currentLine.Substring(index + 2);
                    index = this.currentLine.IndexOf("\r\n", StringComparison.InvariantCulture);
                }
            }
        }

        public override bool CanRead
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return false; }
        }

        public override bool CanWrite
        {
            get { return true; }
        }

        public override long Length
        {
            get { return 0; }
        }

        /// <summary>
        /// Only stored; Write never moves it, and Length stays 0.
        /// </summary>
        public override long Position { get; set; }
    }
}
