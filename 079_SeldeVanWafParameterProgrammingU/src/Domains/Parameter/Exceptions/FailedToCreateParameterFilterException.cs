/*
 * Signals a failure to create a parameter filter. It falls under ParameterException handling like
 * its siblings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class FailedToCreateParameterFilterException : ParameterException {
		public FailedToCreateParameterFilterException() {
		}

		public FailedToCreateParameterFilterException(string message) : base(message) {
		}

		/// <summary>
		/// Pass the original error here so it survives as InnerException behind the caller's
		/// message.
		/// </summary>
		public FailedToCreateParameterFilterException(string message, Exception innerException) : base(message,innerException) {
		}

		public FailedToCreateParameterFilterException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
