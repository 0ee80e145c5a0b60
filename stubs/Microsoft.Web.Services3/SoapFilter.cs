// Stand-in for Microsoft.Web.Services3 (WSE 3.0): SoapFilter and SoapFilterResult, one step of the message pipeline.
namespace Microsoft.Web.Services3
{
	public enum SoapFilterResult
	{
		Continue,
		Terminate
	}

	public abstract class SoapFilter
	{
		public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
	}
}
