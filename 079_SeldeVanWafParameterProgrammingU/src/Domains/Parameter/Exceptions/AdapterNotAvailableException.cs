/*
 * Signals that the adapter is not available. Because it derives from ParameterException, one catch
 * of that type handles it along with the other parameter failures.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class AdapterNotAvailableException : ParameterException {
		/// <summary>
		/// Leaves Message at the runtime's default text, which names only the type.
		/// </summary>
		public AdapterNotAvailableException() {
		}

		public AdapterNotAvailableException(string message) : base(message) {
		}

		public AdapterNotAvailableException(string message, Exception innerException) : base(message,innerException) {
		}

		public AdapterNotAvailableException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
