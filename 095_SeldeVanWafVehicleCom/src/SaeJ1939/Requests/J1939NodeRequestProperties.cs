/*
 * Carries J1939NodeProperties flags plus a product id for node requests, with checks for whether
 * all or any bits of a mask are set. It is marked serializable.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Requests
{
    /// <summary>
    /// This contains special properties for node requests
    /// </summary>
    [Serializable]
    public class J1939NodeRequestProperties : INodeProperties
    {
        public J1939NodeRequestProperties() : base()
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }
            
        public J1939NodeRequestProperties(J1939NodeProperties flags)
            : base()
        {
            Tracer.TraceVerboseEntered();
            this.Flags = flags;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns true if all specified flags are set (AND)
        /// </summary>
        public bool HasAllFlags(J1939NodeProperties nodePropertyMask)
        {
            // True when every bit of the mask is set, so an empty mask gives true.
            return (this.Flags & nodePropertyMask) == nodePropertyMask;
        }

        public bool HasFlag(J1939NodeProperties nodePropertyMask)
        {
            // True when the flags share at least one bit with the mask; an empty mask gives false.
            return (this.Flags & nodePropertyMask) > 0 ? true : false;
        }

        public J1939NodeProperties Flags { get; set; }

        public int ProductId { get; set; }
    }
}
