/*
 * Builds J1939 request objects for a connection. Each method checks that the connection's protocol
 * is SAEJ1939, creates a fresh J1939Engine over that connection, and wraps both in the request
 * class for its interface; for any other protocol it returns null. Node, fault and vehicle-fault
 * requests also receive J1939AcknowledgeCache.Default, so they share one cache while each gets its
 * own engine. Tracing names the class and method explicitly.
 */
using System.Reflection;

using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Common.Enums;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.NodeRequest;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.FaultRequest;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.ReadinessRequest;

using SeldeVan.Waf.VehicleCom.SaeJ1939.Requests;
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class J1939Factory : IFactory
    {
        /// <summary>
        /// A null connection throws on the protocol check. Callers must test the result for null
        /// whenever the protocol may differ.
        /// </summary>
        public INodeRequest CreateNodeRequest(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateNodeRequest");

            INodeRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                // The engine is built per request and is not shared with other requests on the
                // same connection.
                var engine = new J1939Engine(connection);
                result = new J1939NodeRequest(connection, J1939AcknowledgeCache.Default, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateNodeRequest");

            return result;
        }

        public IFaultRequest CreateFaultRequest(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateFaultRequest");

            IFaultRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939FaultRequest(connection, J1939AcknowledgeCache.Default, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateFaultRequest");

            return result;
        }

        /// <summary>
        /// Returns the same J1939FaultRequest type as CreateFaultRequest, typed through the
        /// vehicle-fault interface. The two calls yield separate objects with separate engines.
        /// </summary>
        public IVehicleFaultRequest CreateVehicleFaultRequest(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateVehicleFaultRequest");

            IVehicleFaultRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939FaultRequest(connection, J1939AcknowledgeCache.Default, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateVehicleFaultRequest");

            return result;
        }

        /// <summary>
        /// Fault clearing, readiness and calibration requests get no acknowledge cache, only the
        /// connection and a new engine.
        /// </summary>
        public IFaultClearing CreateFaultClearing(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateFaultClearing");

            IFaultClearing result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939FaultClearing(connection, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateFaultClearing");

            return result;
        }

        public IReadinessRequest CreateReadinessRequest(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateReadinessRequest");

            IReadinessRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939ReadinessRequest(connection, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateReadinessRequest");

            return result;
        }

        /// <summary>
        /// As with the other methods, a connection opened for another protocol gives null rather
        /// than an exception.
        /// </summary>
        public ICalibrationRequest CreateCalibrationRequest(IConnection connection)
        {
            Tracer.TraceVerboseEnteredTM("J1939Factory", "CreateCalibrationRequest");

            ICalibrationRequest result = null;

            if (connection.Protocol == Protocol.SAEJ1939)
            {
                var engine = new J1939Engine(connection);
                result = new J1939CalibrationRequest(connection, engine);
            }

            Tracer.TraceVerboseLeavingTM("J1939Factory", "CreateCalibrationRequest");

            return result;
        }
    }
}
