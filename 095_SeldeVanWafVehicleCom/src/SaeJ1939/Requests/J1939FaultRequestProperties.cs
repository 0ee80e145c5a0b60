/*
 * Holds a set of J1939FaultProperties flags and answers questions about them: how many bits are
 * set, whether all bits of a mask are set, and whether any are.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Requests
{
    [Serializable]
    public class J1939FaultRequestProperties : IFaultProperties
    {
        public J1939FaultRequestProperties()
            : base()
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceVerboseLeaving();
        }

        public J1939FaultRequestProperties(J1939FaultProperties flags)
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

                // Counts the set bits across all 32 bits of the flag value; for example, flags 0x5
                // give 2.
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

        public J1939FaultProperties Flags { get; set; }

        /// <summary>
        /// Returns true if all specified flags are set (AND)
        /// </summary>
        public bool HasAllFlags(J1939FaultProperties propertyMask)
        {
            // An empty mask always returns true here.
            return (this.Flags & propertyMask) == propertyMask;
        }

        public bool HasFlag(J1939FaultProperties propertyMask)
        {
            // True when at least one bit of the mask is set; an empty mask returns false.
            return (this.Flags & propertyMask) > 0 ? true : false;
        }
    }
}
