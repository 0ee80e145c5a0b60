/*
 * Models one J1939 control unit, identified by its byte address. It collects the diagnostic faults
 * and parameters read from that unit. The Fill overloads append to lists created in the
 * constructor. Because they never clear those lists, repeated calls accumulate, and duplicate
 * entries are kept. The part number of the main software module comes from the identification
 * object, which callers fill in after construction.
 */
using SeldeVan.Waf.VehicleCom.SaeJ1939;   
using System;
using System.Collections.Generic;
using System.Linq;
using Results = SeldeVan.Waf.VehicleCom.Results;
using SeldeVan.Waf.VehicleCom.Common;
using Common = SeldeVan.Waf.VehicleCom.Common;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    public class J1939Node: IJ1939Node
    {
        #region Properties
        public J1939EcuIdentifier Identification { get; private set; }
        public Entities.INodeId Id { get; private set; }

        public byte Mid { get; private set; }

        public string PhysicalAddress
        {
            get 
            {
                // The address is shown as a decimal string, so address 0x21 becomes "33".
                return Mid.ToString();
            }
        }

        /// <summary>
        /// Gets a count of diagnostic faults found for that node.
        /// </summary>
        public int FaultCount
        {
            get { return Faults.Count; }
        }

        /// <summary>
        /// Gets a list of diagnostic faults found for that node.
        /// </summary>
        public IList<Entities.IFault> Faults { get; private set; }

        /// <summary>
        /// Gets a caption of node.
        /// </summary>
        public string MidCaption { get; set; }

        /// <summary>
        /// gets the Partnumber from the node
        /// </summary>
        public string MswPartnumber
        {
            get 
            { 
                string partNumber = null;

                if (Identification.SoftwareComponents != null)
                {
                    // SingleOrDefault returns null when no component is of type MSW. It throws
                    // InvalidOperationException when more than one is.
                    var appc = Identification.SoftwareComponents.SingleOrDefault(pn => pn.ModuleType == Common.Enums.ModuleType.MSW);
                    if (appc != null)
                        partNumber = appc.PartNumber; 
                }

                return partNumber;
            }
        }
        #endregion

        #region ctor
        public J1939Node(byte mid)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            this.Mid = mid;

            // All collections and the identification are created here. FaultCount is therefore 0
            // at first, Fill can add at once, and MswPartnumber never reads a null Identification.
            this.Id = new J1939NodeId(mid);
            this.Faults = new List<Entities.IFault>();
            this.Parameters = new List<Entities.IParameter>();
            this.Protocol = Common.Enums.Protocol.SAEJ1939;

            this.Identification = new J1939EcuIdentifier();
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Helper method to fill up the J1939 Diagnostic trouble codes.
        /// </summary>
        /// <param name="faults">The faults that are distributed according to category.</param>
        /// <returns>None.</returns>
        public void Fill(List<VehicleCom.SaeJ1939.Faults.J1939Fault> faults)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            // Faults are added in the order given, and any already present are kept.
            foreach (VehicleCom.SaeJ1939.Faults.J1939Fault fault in faults)
            {
                this.Faults.Add(fault);
            }
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region IJ1939Node
        public Common.Enums.Protocol Protocol { get; private set; }

        public IList<Entities.IParameter> Parameters { get; private set; }

        public void Fill(VehicleCom.Results.IFaultResults result)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            // The fault results are enumerated directly, and each fault is added as-is on top of
            // the faults already held.
            foreach (VehicleCom.Entities.IFault result_fault in result)
            {
                this.Faults.Add(result_fault);
            }
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        public void Fill(VehicleCom.Results.IParameterResults results)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            foreach (Entities.IParameter p in results)
            {
                Parameters.Add(p);
            }
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Cloning is refused outright, so any caller relying on ICloneable gets
        /// NotSupportedException rather than a copy.
        /// </summary>
        public object Clone()
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
