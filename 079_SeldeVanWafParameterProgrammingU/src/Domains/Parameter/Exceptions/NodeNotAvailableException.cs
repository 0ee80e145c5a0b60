/*
 * Signals that a node is not available. Like the other ParameterException subtypes, it adds no
 * state beyond the message and inner exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NodeNotAvailableException : ParameterException {
		/// <summary>
		/// Leaves Message at the runtime's default text naming the type.
		/// </summary>
		public NodeNotAvailableException() {
		}

		public NodeNotAvailableException(string message) : base(message) {
		}

		public NodeNotAvailableException(string message, Exception innerException) : base(message,innerException) {
		}

		public NodeNotAvailableException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
