/*
 * Signals that the node list could not be obtained. As a ParameterException, it falls under any
 * handler for that base type.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class FailedToGetNodeListException : ParameterException {
		public FailedToGetNodeListException() {
		}

		public FailedToGetNodeListException(string message) : base(message) {
		}

		public FailedToGetNodeListException(string message, Exception innerException) : base(message,innerException) {
		}

		/// <summary>
		/// Rebuilds the exception when the runtime deserializes it, which the Serializable
		/// attribute allows.
		/// </summary>
		public FailedToGetNodeListException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
