/*
 * Checks which vehicle protocols answer on the bus. It opens an SAE J1939 connection through a
 * VehicleComAdapter built from the RP1210 adapter and device id, runs a J1939NetworkRequest on it,
 * and reports SAEJ1939 only when that request succeeds. A failed connect or any exception gives an
 * empty list instead of an error.
 */
using System;
using System.Collections.Generic;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Adapter;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.NodeRequest;

namespace SeldeVan.Waf.VehicleCom
{
    public class ArchitectureRequest
    {
        #region Private Fields

        private readonly VehicleComAdapter adapter;        
        private readonly string connectionParam;

        #endregion Private Fields

        #region Public Constructors
        public ArchitectureRequest(Rp1210Adapter adapter, short deviceId, string connectionParam)
        {
            Tracer.TraceVerboseEntered();
            this.adapter = new VehicleComAdapter(adapter, deviceId);
            this.connectionParam = connectionParam;
            Tracer.TraceVerboseLeaving();
        }
        #endregion Public Constructors

        #region Public Methods

        public List<Protocol> Execute()
        {
            Tracer.TraceVerboseEntered();

            var protocols = new List<Protocol>();

            try
            {
                // Channel 1 at 250000 baud is fixed here. A null connection skips the probe and
                // leaves the list empty.
                var connection = adapter.Connect(Protocol.SAEJ1939, connectionParam, 1, 250000u);

                if (connection != null)
                {
                    try
                    {
                        var j1939Engine = new J1939Engine(connection);
                        var request = new J1939NetworkRequest(connection, j1939Engine);
                        if (request.Execute())
                        {
                            protocols.Add(Protocol.SAEJ1939);
                        }
                    }
                    finally
                    {
                        // Closing in finally releases the adapter even when the request throws;
                        // that exception then reaches the outer catch.
                        connection.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions from connecting, probing or closing are only traced, so the caller
                // sees the same empty list as when no J1939 network answers.
                Tracer.TraceException(e);
            }

            Tracer.TraceVerboseLeaving();

            return protocols;
        }

        #endregion Public Methods
    }
}
