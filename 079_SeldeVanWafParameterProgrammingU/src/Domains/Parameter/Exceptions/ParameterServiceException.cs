/*
 * Signals a failure in the parameter service. It sits under the same ParameterException base as
 * the adapter, product, and read or write failures.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ParameterServiceException : ParameterException {
		/// <summary>
		/// Leaves Message at the runtime's default text naming the type.
		/// </summary>
		public ParameterServiceException() {
		}

		public ParameterServiceException(string message) : base(message) {
		}

		public ParameterServiceException(string message, Exception innerException) : base(message,innerException) {
		}

		public ParameterServiceException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
