/*
 * Signals the product key-off condition the name states. It derives from ParameterException, so
 * generic parameter handlers also catch it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions {
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class ProductKeyOffException : ParameterException {
		/// <summary>
		/// A bare throw yields only the runtime's default message.
		/// </summary>
		public ProductKeyOffException() {
		}

		public ProductKeyOffException(string message) : base(message) {
		}

		public ProductKeyOffException(string message, Exception innerException) : base(message,innerException) {
		}

		public ProductKeyOffException(SerializationInfo info, StreamingContext context) : base(info,context) {
		}
	}
}
