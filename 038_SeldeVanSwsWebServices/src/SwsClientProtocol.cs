using System;
using System.Net;
using System.Diagnostics;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Security;
using Microsoft.Web.Services3.Security.Tokens;

namespace SeldeVan.Sws.WebServices
{
	/// <summary>
	/// Home made web services client protocol that implements the SWS
	/// authentication mechanism.
	/// 
	/// Please read Microsoft WebServicesClientProtocol class documentation too.
	/// </summary>
	public class SwsClientProtocol : WebServicesClientProtocol
	{
		private Policy swsPolicy;
		private Cookie cookie;
		private double responseTime;

		/// <summary>
		/// Constructor.
		/// 
		/// Initializes the SWS authentication data
		/// </summary>
		public SwsClientProtocol()
		{
			swsPolicy = new SwsPolicy(this);
			SetPolicy(swsPolicy);
		}

		/// <summary>
		/// The time necessary to receive the response.
		/// 
		/// It is taken into account the time from when the request is sent
		/// until the http response header is arrived.
		/// </summary>
		public double ResponseTime
		{
			get { return responseTime; }
		}

		#region TIMING
		/// <inheritdoc />
		protected override WebResponse GetWebResponse(WebRequest request)
		{
			// SET SWS Cookie
			Stopwatch stopWatch = new Stopwatch();
			SwsSecurity.InsertHttpCookie(request, cookie);

			// START TIMING
			stopWatch.Start();
			HttpWebResponse response = base.GetWebResponse(request) as HttpWebResponse;
			// STOP TIMING
			stopWatch.Stop();

			if (response != null)
			{
				SwsSecurity.ExtractHttpCookie(response);

				responseTime = stopWatch.Elapsed.TotalMilliseconds;
			}

			return response;
		}

		/// <inheritdoc />
		protected override WebResponse GetWebResponse(WebRequest request,
													  IAsyncResult result)
		{
			// SET SWS Cookie
			Stopwatch stopWatch = new Stopwatch();
			SwsSecurity.InsertHttpCookie(request, cookie);

			// START TIMING
			stopWatch.Start();
			HttpWebResponse response = base.GetWebResponse(request, result) as HttpWebResponse;
			// STOP TIMING
			stopWatch.Stop();

			if (response != null)
			{
				SwsSecurity.ExtractHttpCookie(response);

				responseTime = stopWatch.Elapsed.TotalMilliseconds;
			}

			return response;
		}
		#endregion

		/// <summary>
		/// Allows number of policy assertions (such as WS-Security) to be applied
		/// to a web service proxy when default-configuration is not enough.
		/// 
		/// New filters are constantly added (WebServicesClientProtocol.SetPolicy),
		/// but this method adds a new filter to the ones already present in
		/// the client protocol.
		/// </summary>
		/// <param name="assertion">The PolicyAssertion to be added to the pipeline.</param>
		public void AddPolicyAssertion(PolicyAssertion assertion)
		{
			AddPolicyAssertion(assertion, false);
		}

		/// <summary>
		/// Allows number of policy assertions (such as WS-Security) to be applied
		/// to a web service proxy when default-configuration is not enough.
		/// 
		/// New filters are constantly added (WebServicesClientProtocol.SetPolicy),
		/// but this method adds a new filter to the ones already present in
		/// the client protocol.
		/// </summary>
		/// <param name="assertion">The PolicyAssertion to be added to the pipeline.</param>
		/// <param name="first">Whether to add the assertion as first or after
		/// the SWS assertions</param>
		public void AddPolicyAssertion(PolicyAssertion assertion, bool first)
		{
			if (first)
			{
				swsPolicy.Assertions.Insert(0, assertion);
			}
			else
			{
				swsPolicy.Assertions.Add(assertion);
			}

			SetPolicy(swsPolicy);
		}

		#region Policy

		#region Output Filters

		internal class SecurityOutputFilter : SendSecurityFilter
		{
			internal SecurityOutputFilter(SecurityAssertion parentAssertion,
										  SwsClientProtocol proxyClass)
				: base(parentAssertion.ServiceActor, false)
			{
				this.parentAssertion = parentAssertion;
				this.proxyClass = proxyClass;
			}

			public override void SecureMessage(SoapEnvelope envelope,
											   Security sec)
			{
				SwsSecurity.SecurityData securityData = SwsSecurity.GetSecurityData();
				UsernameToken token = securityData.SecurityToken;

				proxyClass.cookie = securityData.SecurityCookie;
				proxyClass.responseTime = 0;

				if (proxyClass.cookie == null && token != null)
				{
					sec.Tokens.Add(token);
				}

				sec.MustUnderstand = false;
			}

			private SecurityAssertion parentAssertion;
			private SwsClientProtocol proxyClass;
		}
		/// <summary>
		/// Takes out the wsu timestamp filter. Used in order to make the RUP server work fast 
		/// otherwise it'll have to remove them and to re-create a new envelope.
		/// </summary>
		public class OutputFilter_Header : Microsoft.Web.Services3.SoapFilter
		{
			public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
			{
				if(!SwsSecurity.IncludeTimestamp)
				{
					foreach (System.Xml.XmlNode theNode in envelope.Header.ChildNodes)
					{
						if (theNode.LocalName.ToLower() == "security")
						{
							foreach (System.Xml.XmlNode childNode in theNode.ChildNodes)
							{
								if (childNode.LocalName.ToLower() == "timestamp")
								{
									theNode.RemoveChild(childNode);
								}
							}
						}
					}
				}

				return SoapFilterResult.Continue;
			}
		}
		internal class SecurityAssertion : SecurityPolicyAssertion
		{
			internal SecurityAssertion(SwsClientProtocol proxyClass)
			{
				this.proxyClass = proxyClass;
			}

			#region Input filters (unimplemented)
			/// <inheritdoc />
			public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
			{
				return null;
			}

			/// <inheritdoc />
			public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
			{
				return null;
			}
			#endregion

			#region Output filters (the implemented)
			/// <inheritdoc />
			public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
			{
				return new SecurityOutputFilter(this, proxyClass);
			}

			/// <inheritdoc />
			public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
			{
				return null;
			}
			#endregion

			private SwsClientProtocol proxyClass;
		}
		/// <summary>
		/// Custom Filter used for Takeout the wsu timestamp filter
		/// Used in order to make the RUP server work fast 
		/// otherwise it'll have to remove them and to re-create a new envelope.
		/// </summary>
		public class CustomAssertionOut_Header : Microsoft.Web.Services3.Design.PolicyAssertion
		{
			/// <inheritdoc />
			public override Microsoft.Web.Services3.SoapFilter CreateClientInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
			{
				return null;
			}
			/// <inheritdoc />
			public override Microsoft.Web.Services3.SoapFilter CreateClientOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
			{
				return new OutputFilter_Header();
			}
			/// <inheritdoc />
			public override Microsoft.Web.Services3.SoapFilter CreateServiceInputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
			{
				return null;
			}
			/// <inheritdoc />
			public override Microsoft.Web.Services3.SoapFilter CreateServiceOutputFilter(Microsoft.Web.Services3.Design.FilterCreationContext context)
			{
				return null;
			}
		}
		#endregion

		internal class SwsPolicy : Policy
		{
			internal SwsPolicy(SwsClientProtocol proxyClass) : base(new PolicyAssertion[0])
			{
				//Filter that adds the UserService Token
				Assertions.Add(new SecurityAssertion(proxyClass));

				//Custom Filter used for Takeout the wsu timestamp filter
				Assertions.Add(new CustomAssertionOut_Header());
			}
		}
		#endregion
	}
}
