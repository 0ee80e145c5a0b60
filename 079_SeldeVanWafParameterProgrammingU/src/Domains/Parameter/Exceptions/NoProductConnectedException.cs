/*
 * Signals that no product is connected. It is kept separate from NoProductSelectedException so a
 * handler can tell a missing connection from a missing selection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class NoProductConnectedException : ParameterException {
		public NoProductConnectedException() {
		}

		public NoProductConnectedException(string message) : base(message) {
		}

		public NoProductConnectedException(string message, Exception innerException) : base(message,innerException) {
		}

		public NoProductConnectedException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
