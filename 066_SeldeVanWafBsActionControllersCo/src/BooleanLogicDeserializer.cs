/*
 * Reads one boolean rule definition from XML, from a file it opens itself or from a stream the
 * caller passes in. It takes ownership of that stream, so disposing the deserializer also disposes
 * the stream.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using SeldeVan.Waf.BsActionControllers.Common.Evaluators;

namespace SeldeVan.Waf.BsActionControllers.Common
{
    public class BooleanLogicDeserializer : IDisposable
    {
        private readonly Stream _stream;
        /// <summary>
        /// Built once and shared by every instance.
        /// </summary>
        private static readonly XmlSerializer XmlSerializer = new XmlSerializer(typeof (BooleanLogic));

        public BooleanLogicDeserializer(string filename)
            : this(File.OpenRead(filename))
        {
        }
        public BooleanLogicDeserializer(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            _stream = stream;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public IBooleanLogic Deserialize()
        {
            // Reads from the stream's current position. The cast throws if the deserialized object
            // does not implement IBooleanLogic.
            return (IBooleanLogic)XmlSerializer.Deserialize(_stream);
        }

        ~BooleanLogicDeserializer()
        {
            Dispose(false);
        }

        /// <summary>
        /// The finalizer passes false, so the stream is left alone on that path.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _stream.Dispose();
            }
        }
    }
}
