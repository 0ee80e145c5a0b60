/*
 * A parameter with caption, description, code, groups, type and value, plus per-node values and a
 * consistency flag. It also holds relations to other parameters, an electrical architecture, and
 * current and original low-level data, where the original can be reset. Change state and a
 * ValueChanged event let callers track edits, and a settable flag records whether writing
 * succeeded.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameter
    {
        bool IsWritable { get; }
        bool IsWritingSuccessful { get; set; }
        bool IsChanged { get; }
        string Caption { get; }
        string Description { get; }
        string Code { get; }
        IEnumerable<IParameterGroup> Groups { get; }
        ParameterType Type { get; }        
        IValue Value { get; }
        IEnumerable<INodeValue> NodeValues { get; }
        bool IsConsistent { get; }
        bool IsChassisSpecific { get; }
        event System.EventHandler ValueChanged;
        IEnumerable<IParameterRelation> Relations { get; }
        ParameterElectricalArchitecture ElectricalArchitecture { get; }
        string CurrentLowLevelData { get; }
        string OriginalLowLevelData { get; }
        void ResetOriginalLowLevelData();
    }
}
