/*
 * Listens for callbacks from the security service over a duplex channel and turns two of them,
 * logout and login finished, into program events, while the other callbacks are ignored. Subscribe
 * must be called first: it builds the service manager with this object as the callback instance
 * and attaches the fault handler only when the subscription succeeds. A fault detaches that
 * handler, closes the service and raises ChannelFault. Dispose releases the service manager once,
 * logging any failure instead of throwing it.
 */
using System;

using System.ServiceModel;

using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.Tracing;

using SeldeVan.Waf.Utility;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using ProgramEvents = SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure.Events;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Security
{
	public class SecurityServiceExtendedManager : ISecurityServiceExtendedManager, ISecurityServiceCallback, IDisposable
	{
		#region Member variables

		private readonly IServiceFactory factory;

		/// <summary>
		/// Null until Subscribe runs, so Dispose checks for null before releasing it.
		/// </summary>
		private ServiceManager<ISecurityServiceExtended> securityServiceManager;
		private bool disposed;

		#endregion

		public event EventHandler<LoginFinishedEventArgs> LoginFinishedEventHandler;
		public event EventHandler<LogoutEventArgs> LogoutEventHandler;

		public event EventHandler ChannelFault;

		#region Constructors / Destructors

		public SecurityServiceExtendedManager(IServiceFactory factory)
		{
			this.factory = factory;
		}
		#endregion

		public bool Subscribe()
		{
			Tracer.TraceVerboseEntered();

			// Wrapping this object in an InstanceContext is what routes the service's callbacks to
			// the On methods below.
			InstanceContext instanceContext = new InstanceContext(this);
			securityServiceManager = new ServiceManager<ISecurityServiceExtended>(factory, instanceContext);

			bool subscribeResult = securityServiceManager.Service.Proxy.Subscribe();
			if (!subscribeResult)
			{
				Tracer.TraceWarning("Not possible to register callbacks from SecurityServiceExtended.");
			}
			else
			{
				Tracer.TraceVerbose("Successfully subscribed to callbacks from SecurityServiceExtended.");
				// A failed subscription leaves no fault handler attached, so it can never raise
				// ChannelFault.
				securityServiceManager.Service.Faulted += FactoryFaulted;
			}

			Tracer.TraceVerboseLeaving();

			return subscribeResult;
		}

		private void FactoryFaulted()
		{
			Tracer.TraceVerboseEntered();

			// Detaching first stops a repeated Faulted notice from closing the service and raising
			// ChannelFault again.
			securityServiceManager.Service.Faulted -= FactoryFaulted;
			securityServiceManager.Service.Close();
			ProgramEvents.RaiseEvent(this, ChannelFault);

			Tracer.TraceVerboseLeaving();
		}

		#region SecurityServiceExtended Callbacks

		public void OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
		{
			// Not needed
		}

		public void OnCookieTimeout()
		{
			// Not needed
		}

		public void OnLogin(LoginCallbackResponse loginCallbackResponse)
		{
			// Not needed
		}

		public void OnLogout()
		{
			Tracer.TraceVerboseEntered();

			// The event arguments carry nothing from the service, so subscribers only learn that a
			// logout happened.
			ProgramEvents.RaiseEvent(this, LogoutEventHandler, new LogoutEventArgs());

			Tracer.TraceVerboseLeaving();
		}

		public void OnLoginFinished(LoginFinishedResult result)
		{
			Tracer.TraceVerboseEntered();

			// The LoginFinishedResult from the service is not passed on to subscribers.
			ProgramEvents.RaiseEvent(this, LoginFinishedEventHandler, new LoginFinishedEventArgs());

			Tracer.TraceVerboseLeaving();
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(
			bool disposing)
		{
			// Later calls return here, so the service manager is disposed at most once.
			if (disposed)
			{
				return;
			}

			if (disposing && securityServiceManager != null)
			{
				try
				{
					securityServiceManager.Dispose();
				}
				catch (Exception e)
				{
					Tracer.TraceWarning("Could not dispose service manager: {0}", e.Message);
				}
			}

			disposed = true;
		}

		#endregion
	}
}
