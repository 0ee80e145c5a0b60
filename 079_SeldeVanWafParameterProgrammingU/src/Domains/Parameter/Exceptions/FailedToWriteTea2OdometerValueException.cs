/*
 * Signals a failed write of the Tea2 odometer value. It is separate from
 * FailedToWriteParametersException so this write can be reported on its own, yet both can still be
 * caught as ParameterException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions
{
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class FailedToWriteTea2OdometerValueException : ParameterException
	{
		public FailedToWriteTea2OdometerValueException()
		{
		}

		public FailedToWriteTea2OdometerValueException(string message) : base(message)
		{
		}

		public FailedToWriteTea2OdometerValueException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public FailedToWriteTea2OdometerValueException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
