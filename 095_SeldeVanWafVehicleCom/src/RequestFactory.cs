/*
 * Offers static versions of the J1939 request builders. Each one checks the connection's protocol,
 * creates a new J1939Engine for SAEJ1939 connections, and returns null for any other protocol. It
 * covers fault, vehicle-fault, readiness and calibration requests. Node requests and fault
 * clearing are not offered here but are in J1939Factory.
 */
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.FaultRequest;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.ReadinessRequest;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;
using SeldeVan.Waf.VehicleCom.SaeJ1939;

namespace SeldeVan.Waf.VehicleCom
{
    public static class RequestFactory
    {
        #region Public Methods
        /// <summary>
        /// A null connection throws on the protocol check.
        /// </summary>
        public static IFaultRequest CreateFaultRequest(IConnection connection)
        {
            Tracer.TraceVerboseEntered();

            IFaultRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                // Fault requests share J1939AcknowledgeCache.Default with those built by
                // J1939Factory.
                result = new J1939FaultRequest(connection, J1939AcknowledgeCache.Default, engine);
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public static IVehicleFaultRequest CreateVehicleFaultRequest(IConnection connection)
        {
            Tracer.TraceVerboseEntered();

            IVehicleFaultRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                // Builds a J1939FaultRequest separate from the one CreateFaultRequest returns,
                // exposed through the vehicle-fault interface.
                result = new J1939FaultRequest(connection, J1939AcknowledgeCache.Default, engine);
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public static IReadinessRequest CreateReadinessRequest(IConnection connection)
        {
            Tracer.TraceVerboseEntered();

            IReadinessRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                // Readiness and calibration requests take no acknowledge cache.
                result = new J1939ReadinessRequest(connection, engine);
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public static ICalibrationRequest CreateCalibrationRequest(IConnection connection)
        {
            Tracer.TraceVerboseEntered();

            ICalibrationRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939CalibrationRequest(connection, engine);
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }
        #endregion Public Methods
    }
}
