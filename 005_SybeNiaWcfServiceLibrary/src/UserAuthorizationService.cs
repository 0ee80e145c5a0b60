/*
 * Implements IUserAuthorizationService by handing each operation to a new Authorization,
 * PartnerData or SyncDataAccess object and wrapping the result in the contract's response type.
 * ValidateClientOnline alone turns the business status, and any exception raised inside its try,
 * into a ValidateClientOnlineStatus, so callers get status codes rather than faults.
 * Synchronization runs a first pass on the calling thread. When that pass returns Success or
 * ConnectionFailed, it starts a second pass on a new thread and does not wait for it, so the
 * returned status reflects only the first pass.
 */
#region Namespaces
using System;
using System.ServiceModel;
using System.Xml;
using System.Threading;
using System.Diagnostics;

using SybeNia.Common.Entities;

using SybeNia.Business;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using SybeNia.Common.Entities.DataContracts;
using SybeNia.Data;
using System.Net;
using SybeNiaWcfServiceLibrary.DataContracts;
using Authorization = SybeNia.Business.Authorization;
using PartnerSetting = SybeNia.Common.Entities.PartnerSetting;

#endregion

namespace SybeNiaWcfServiceLibrary
{
	[ServiceBehavior(Namespace = "http://torronix.com/sybenia/services/UserAuthorizationService")]
	[XmlSerializerFormat()]
	public class UserAuthorizationService : IUserAuthorizationService
	{
		#region IUserAuthorizationService Members
		/// <summary>
		/// Handles the get authorization profile request and returns the result
		/// </summary>
		/// <param name="request">Request data</param>
		/// <returns>Response data</returns>
		public AuthorizationProfile GetAuthorizationProfile(AuthorizationProfileRequest request)
		{
			Authorization a = new Authorization();
			return a.GetAuthorization(request.UserID, request.ApplicationID);			
		}

		public Applications GetApplications(ApplicationsRequest request)
		{
			Authorization a = new Authorization();
			return a.GetApplications(request.UserID, request.MainApplication);
		}

		public XmlNode GetNavigationStructure(NavigationStructureRequest request)
		{
			return (new Authorization()).GetNavigationStructure(request.UserID);
		}

		public DateTime GetSynchronizationDate()
		{
			return (new Authorization()).GetSynchronizationDate();
		}

		/// <summary>
		/// Handles the authentication of a user application request and returns the result.
		/// This function is deprecated, please see GetApplication user profile.
		/// </summary>
		/// <param name="request">Request data</param>
		/// <returns>Response data</returns>
		public ValidateUserResponse ValidateUser(ValidateUserRequest request)
		{
            ValidateUserResponse response = new ValidateUserResponse();
            // Only the boolean from Authorization.Validate is returned, so no reason for a false
            // result reaches the caller.
            response.IsValid = (new Authorization()).Validate(request.UserID, request.ApplicationID);
            return response;
		}

        public BLStatusCode SynchronizeUser(SynchronizeRequest request)
        {
            // Forwards null for version, database types and database version.
            return SynchronizeUser(request, null, null, null);
        }

        public BLStatusCode SynchronizeUser(SynchronizeRequest request, string version, DatabaseType[] databaseTypes, string dbVersion)
        {
            // Passes singleUser true, unlike the public Synchronize overloads, which pass false;
            // the flag reaches only the first, synchronous pass.
            return Synchronize(request, version, databaseTypes, dbVersion, true);
        }

        public ValidateClientOnlineResponse ValidateClientOnline(ValidateClientOnlineRequest request)
		{
            // The wire cookie is converted only when one was sent; otherwise null is passed on.
            // This step runs before the try, so a null request or an exception from the Cookie
            // constructor reaches the caller uncaught instead of becoming a status.
            System.Net.Cookie cookie = null;
            if (request.Cookie != null)
            {
                cookie =
                    new System.Net.Cookie(
                        request.Cookie.Name,
                        request.Cookie.Value,
                        request.Cookie.Path,
                        request.Cookie.Domain);
            }

			BLStatusCode apcicStatus;
			ValidateClientOnlineStatus responseStatus;

			ValidateClientOnlineResponse response;

			try
			{
                apcicStatus =
                    new Authorization().ValidateClientOnline(
                        request.ClientID,
                        request.UserID,
                        request.Version,
                        cookie
                    );

				// Maps the business status onto the contract's smaller status set. For example,
				// ConnectionFailed and AccountDisabled both become Success, so the caller cannot
				// tell them apart from a real success.
				switch (apcicStatus)
				{
                    case BLStatusCode.Success:
                    case BLStatusCode.ConnectionFailed:
                    case BLStatusCode.AccountDisabled:
						responseStatus = ValidateClientOnlineStatus.Success;
						break;
					case BLStatusCode.StopClient:
						responseStatus = ValidateClientOnlineStatus.StopClient;
						break;
					case BLStatusCode.PartnerMismatch:
						responseStatus = ValidateClientOnlineStatus.PartnerMismatch;
						break;
					case BLStatusCode.NotAuthorized:
						responseStatus = ValidateClientOnlineStatus.NotAuthorized;
						break;
                    // These throws are caught below: the ArgumentException becomes ArgumentError
                    // and the WebException becomes CommunicationError, each with the exception
                    // message as ErrorMessage.
                    case BLStatusCode.MissingLoginProperties:
                        throw new ArgumentException("Welvolio returned MissingLoginProperties");
                    case BLStatusCode.RequestNotPerformed:
                        throw new WebException("Welvolio returned RequestNotPerformed");
					// Any BLStatusCode not listed above ends as InternalError through the general
					// catch.
					default:
						throw new ApplicationException("BLStatusCode returned an invalid value: " + apcicStatus);
				}

				response = new ValidateClientOnlineResponse { Status = responseStatus };
			}
			catch (WebException e)
			{
				// Catches a WebException from the switch or from Authorization itself, logs it,
				// and reports CommunicationError.
				Trace.TraceError("Could not ValidateClientOnline: CommunicationError");
				Trace.TraceError(e.ToString());
				response = new ValidateClientOnlineResponse { Status = ValidateClientOnlineStatus.CommunicationError, ErrorMessage = e.Message };
			}
			catch (ArgumentException e)
			{
				// Also catches subclasses such as ArgumentNullException thrown by Authorization,
				// and reports all of them as ArgumentError.
				Trace.TraceError("Could not ValidateClientOnline: ArgumentException");
				Trace.TraceError(e.ToString());
				response = new ValidateClientOnlineResponse { Status = ValidateClientOnlineStatus.ArgumentError, ErrorMessage = e.Message };
			}
			catch (Exception e)
			{
				// Every other exception becomes InternalError, so any failure inside the try still
				// produces a response.
				Trace.TraceError("Could not ValidateClientOnline: InternalError");
				Trace.TraceError(e.ToString());
				response = new ValidateClientOnlineResponse { Status = ValidateClientOnlineStatus.InternalError, ErrorMessage = e.Message };
			}
			return response;
		}

		public string GetSynchronizationInterval()
		{
			// Stays empty when the settings are null or hold no SYNC_INTERVAL entry; the first
			// matching entry wins.
			string result = string.Empty;

			PartnerSettings ps = (new PartnerData()).GetSettings();
			if (ps != null)
			{
				foreach (PartnerSetting value in ps)
				{
					if (value.ID == "SYNC_INTERVAL")
					{
						result = value.Value;
						break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Not part of the service contract; through the four-argument overload it forwards null
		/// for version, database types and database version, with singleUser false.
		/// </summary>
		public BLStatusCode Synchronize(SynchronizeRequest request)
		{
			return Synchronize(request, null, null, null);
		}

		public BLStatusCode Synchronize(SynchronizeRequest request, string version, DatabaseType[] databaseTypes, string dbVersion)
		{
			// Passes singleUser false to the first pass, unlike SynchronizeUser.
			return Synchronize(request, version, databaseTypes, dbVersion, false);
		}

		/// <summary>
		/// Runs a synchronous pass with the given singleUser flag and a final argument of true. For
		/// Success or ConnectionFailed it then starts a thread that repeats the call with
		/// singleUser false and a final argument of false. For example, SynchronizeUser returns
		/// Success as soon as the first pass ends while the second keeps running; any other status
		/// skips the second pass.
		/// </summary>
		private BLStatusCode Synchronize(SynchronizeRequest request, string version, DatabaseType[] databaseTypes, string dbVersion, bool singleUser)
		{
			Authorization authorization = new Authorization();
			BLStatusCode result = authorization.Synchronize(request.UserID, version, databaseTypes, dbVersion, singleUser, true);

			if (result == BLStatusCode.Success || result == BLStatusCode.ConnectionFailed)
			{
				// The thread shares this Authorization instance and the captured request, version,
				// databaseTypes and dbVersion. It is not marked as background, so it keeps the
				// process alive until it finishes, and nothing joins it.
				Thread callbackThread = new Thread
				(
					delegate(object o)
					{
						// Exceptions are caught and traced here because an unhandled exception on
						// this thread would end the process instead of reaching the caller.
						try
						{
							authorization.Synchronize(request.UserID, version, databaseTypes, dbVersion, false, false);
						}
						catch (Exception e)
						{
							Trace.TraceError("Failed to sync full partner: {0}", e.ToString());
						}
					}
				);
				callbackThread.Start();
			}

			// Returns the first pass's status; the outcome of the second pass appears only in the
			// trace log.
			return result;
		}

		public VoidResponse SetSeed(SeedRequest request)
		{
			Authorization authorization = new Authorization();
			// The request object is passed to Authorization unchanged.
			authorization.SetSeed(request);
			return new VoidResponse();
		}

		public SeedResponse GetSeed()
		{
			Authorization authorization = new Authorization();
			// Wraps the seed bytes from Authorization in a SeedResponse.
			return new SeedResponse { Seed = authorization.GetSeed() };
		}

		public VoidResponse SetTechToolReleaseId(TechToolReleaseIdRequest request)
		{
			Authorization authorization = new Authorization();
			authorization.SetTechToolReleaseId(request);
			return new VoidResponse();
		}

		public ApciPlusLoginKeyResponse GetApciPlusLoginKey(DatabaseType databaseVersion)
		{
			Authorization authorization = new Authorization();
			// The parameter is named databaseVersion here, but it holds the DatabaseType value the
			// contract sends.
			return new ApciPlusLoginKeyResponse { LoginKey = authorization.GetApciPlusLoginKey(databaseVersion) };
		}

		/// <summary>
		/// Calls SyncDataAccess.ClearDatabase with true and returns an empty response; the
		/// VoidRequest is not read.
		/// </summary>
		public VoidResponse ClearDatabase(VoidRequest request)
		{
			(new SyncDataAccess()).ClearDatabase(true);
			return new VoidResponse();
		}
		#endregion
    }	
}
