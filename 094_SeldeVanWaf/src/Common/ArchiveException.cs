/*
 * Defines the error raised when creating or extracting an archive fails. Both internal
 * constructors funnel into a private one that records the CompressionMode in Data. When only an
 * inner error is given, a message for that direction is supplied.
 */
using System;
using System.IO.Compression;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.Common
{
	#region ArchiveException

	/// <summary>
	/// The exception that is thrown when a compression order fails.
	/// </summary>
	[Serializable]
	public class ArchiveException : Exception
	{
		private const string DefaultCompressMessage = "Failed to create archive.";
		private const string DefaultDecompressMessage = "Failed to extract archive.";

		#region Constructors / Destructor

		internal ArchiveException(Exception innerException, CompressionMode compressionMode)
			: this(GetDefaultMessage(compressionMode), innerException, compressionMode)
		{
		}

		internal ArchiveException(string message, CompressionMode compressionMode)
			: this(message, null, compressionMode)
		{
		}

		ArchiveException(string message, Exception innerException, CompressionMode compressionMode)
			: base(message, innerException)
		{
			// Keyed as CompressionMode, so handlers can tell which direction failed without
			// parsing the message.
			Data["CompressionMode"] = compressionMode;
		}

		/// <summary>
		/// Deserializes a new instance of the <see cref="ArchiveException"/> class.
		/// </summary>
		protected ArchiveException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		private static string GetDefaultMessage(CompressionMode compressionMode)
		{
			// Any value other than Compress, Decompress included, gets the extraction message.
			if (compressionMode == CompressionMode.Compress) {
				return DefaultCompressMessage;
			} else {
				return DefaultDecompressMessage;
			}
		}
		#endregion
	}
	#endregion
}
