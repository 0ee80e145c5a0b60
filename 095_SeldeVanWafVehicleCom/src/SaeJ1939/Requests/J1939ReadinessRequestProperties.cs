/*
 * Holds a set of J1939ReadinessProperties flags for readiness requests, and reports how many bits
 * are set and whether all or any bits of a mask are set.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Requests
{
    [Serializable]
    public class J1939ReadinessRequestProperties : IReadinessProperties
    {
        /// <summary>
        /// The parameterless constructor leaves Flags at its zero default, so Count is 0 and
        /// HasFlag is false for any mask.
        /// </summary>
        public J1939ReadinessRequestProperties() : base()
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }
            
        public J1939ReadinessRequestProperties(J1939ReadinessProperties flags)
            : base()
        {
            Tracer.TraceVerboseEntered();
            this.Flags = flags;
            Tracer.TraceVerboseLeaving();
        }

        public int Count
        {
            get
            {
                int counter = 0;

                // The flag value is read as 32 bits; for example, flags with bits 0, 1 and 3 set
                // (0xB) give a count of 3.
                var flags = (uint)this.Flags;
                uint bitTester = 1;
                for (uint i = 0; i < 32; ++i)
                {
                    if ((flags & bitTester) != 0)
                    {
                        ++counter;
                    }
                    bitTester <<= 1;
                }

                return counter;
            }
        }

        public J1939ReadinessProperties Flags { get; set; }

        /// <summary>
        /// Returns true if all specified flags are set (AND)
        /// </summary>
        public bool HasAllFlags(J1939ReadinessProperties propertyMask)
        {
            return (this.Flags & propertyMask) == propertyMask;
        }

        public bool HasFlag(J1939ReadinessProperties propertyMask)
        {
            return (this.Flags & propertyMask) > 0 ? true : false;
        }
    }
}
