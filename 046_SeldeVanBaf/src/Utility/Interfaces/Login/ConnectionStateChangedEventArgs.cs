/*
 * Event data telling whether the LAN connection and the Vcn connection are up.
 */
using System;

namespace SeldeVan.Baf.Utility.Interfaces.Login
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        private Boolean connectedToVcn;
        private Boolean connectedToLAN;

        /// <summary>
        /// Takes the LAN flag first and the Vcn flag second, the reverse of the property order.
        /// </summary>
        public ConnectionStateChangedEventArgs (Boolean connectedToLAN, Boolean connectedToVcn)
		{
            this.connectedToLAN = connectedToLAN;
			this.connectedToVcn = connectedToVcn;
		}

		public Boolean ConnectedToVcn
		{
			get{ return this.connectedToVcn;}
		}

        public Boolean ConnectedToLAN
        {
            get { return this.connectedToLAN; }
        }
    }
}
