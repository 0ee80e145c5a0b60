/*
 * Wraps an Rp1210Adapter and a device id so that callers can open vehicle connections. Connect
 * builds a Connection only for the SAEJ1939 protocol, copies the key-on-signal setting into it,
 * opens it and reads its detailed version before handing it back. Every failure is traced and
 * turns into a null return instead of an exception, so callers must check the result for null.
 */
using System;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.Adapter
{
    public class VehicleComAdapter
    {
        #region data
        /// <summary>
        /// This may be null when the two-argument constructor is given null; Connect then only
        /// traces a warning and returns null.
        /// </summary>
        private readonly Rp1210Adapter adapter = null;
        private readonly short deviceId;
        /// <summary>
        /// This defaults to true and is copied into each Connection when it is created, so later
        /// changes do not reach connections already returned.
        /// </summary>
        private bool useKeyOnSignal = true;
        #endregion
        #region properties

        public bool UseKeyOnSignal
        {
            set
            {
                this.useKeyOnSignal = value;
            }
        }

        #endregion
        /// <summary>
        /// Constructor to set a specific device.
        /// </summary>
        /// <param name="adapter">The Rp1210Adapter.</param>
        /// <param name="deviceId">The physical device id.</param>
        public VehicleComAdapter(Rp1210Adapter adapter, short deviceId)
        {
            Tracer.TraceVerboseEntered();
            this.adapter = adapter;
            this.deviceId = deviceId;
            Tracer.TraceVerboseLeaving();
        }
   
        /// <summary>
        /// Constructor using default device id.
        /// </summary>
        /// <param name="adapter">The adapter.</param>
        public VehicleComAdapter(Rp1210Adapter adapter)
        {
            Tracer.TraceVerboseEntered();
            this.adapter = adapter;
            // Reading adapter.DeviceId here makes this constructor throw NullReferenceException
            // for a null adapter, unlike the other constructor.
            this.deviceId = adapter.DeviceId;
            Tracer.TraceVerboseLeaving();
        }
        /// <summary>
        /// Connect.
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <returns>The connection</returns>
        public IConnection Connect(Protocol protocol)
        {
            // The defaults are no connection parameter, channel 1 and a channel speed of 250000.
            return Connect(protocol, null, 1, 250000);
        }

 
        /// <summary>
        /// Used to connect via RP1210 VehicleCom interface
        /// </summary>
        /// <param name="protocol">The protocol.</param>
        /// <param name="connectionParam">The connection param.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="channelSpeed">The channel speed.</param>
        /// <returns>The connection</returns>
        public IConnection Connect(Protocol protocol, string connectionParam, int channel, uint channelSpeed)
        {
            Tracer.TraceVerboseEntered();

            string dvID = new string(' ', 128);
            string apiVersion = new string(' ', 128);
            string devVersion = new string(' ', 128);

            Connection connection = null;

            try
            {
                // Each path that does not end with an opened connection leaves connection null.
                if (this.adapter == null)
                {
                    Tracer.TraceWarning("VehicleComAdapter: VehicleCom adapter not available");
                }
                else if (protocol == Protocol.SAEJ1939)
                {
                    // Only SAEJ1939 builds a connection; any other protocol skips this block and
                    // returns null without a warning.
                    connection = new Connection(
                        adapter,
                        this.deviceId,
                        protocol,
                        connectionParam,
                        channel,
                        channelSpeed);
                    connection.UseKeyOnSignal = this.useKeyOnSignal;
                    if (connection.Open())
                    {
                        // If the version read fails, the opened connection is closed before
                        // rethrowing, so no open connection is left without a reference. The outer
                        // catch then traces the error and returns null.
                        try
                        {
                            connection.ReadDetailedVersion(out dvID, out apiVersion, out devVersion);
                        }
                        catch
                        {
                            connection.Close();
                            throw;
                        }
                    }
                    else
                    {
                        Tracer.TraceWarning("VehicleComAdapter: There was a issue to create the connection ");
                        connection = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from construction, Open or the version read all end here, so none of
                // them reach the caller.
                connection = null;
                Tracer.TraceException(e);
            }

            Tracer.TraceVerboseLeaving();

            return connection;
        }
    }
}
