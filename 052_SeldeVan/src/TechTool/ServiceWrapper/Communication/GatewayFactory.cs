/*
 * Hands out a new WcfGateway on each Create call, all built on the one channel factory factory
 * given at construction. Dispose releases that shared factory once, after which Create throws.
 */
using System;
using SeldeVan.TechTool.ServiceWrapper.Factories;

namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
	public class GatewayFactory<T> : IGatewayFactory<T>
	{
		private bool isDisposed;
		private IChannelFactoryFactory<T> channelFactoryFactory;

		public GatewayFactory(IChannelFactoryFactory<T> channelFactoryFactory)
		{
			if (channelFactoryFactory == null)
			{
				throw new ArgumentNullException("channelFactoryFactory");
			}

			this.channelFactoryFactory = channelFactoryFactory;
		}
		
		public IGateway<T> Create()
		{
			return this.Create(null);
		}

		/// <summary>
		/// The key is not used, so every gateway is built the same way whatever key is passed,
		/// including the null from Create().
		/// </summary>
		public IGateway<T> Create(object key)
		{
			if (this.isDisposed)
			{
				throw new ObjectDisposedException(this.GetType().FullName);
			}

			return new WcfGateway<T>(this.channelFactoryFactory);
		}

		#region IDisposable Members

		public void Dispose()
		{
			this.Dispose(true);

			// prevent finalizer from running
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// This finalizes/destructs the <see cref="GatewayFactory{T}"/> instance.
		/// </summary>
		~GatewayFactory()
		{
			this.Dispose(false);
		}

		protected void Dispose(bool isDisposing)
		{
			// The finalizer passes false, so it releases nothing, and a second Dispose call also
			// returns here.
			if (this.isDisposed || !isDisposing)
			{
				return;
			}

			if (this.channelFactoryFactory != null)
			{
				this.channelFactoryFactory.Dispose();
				this.channelFactoryFactory = null;
			}

			this.isDisposed = true;
		}

		#endregion
	}
}
