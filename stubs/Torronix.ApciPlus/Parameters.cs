// Stand-in for the APCI+ vendor library (Torronix.ApciPlus): parameters built from their XML definition
// (metadata + global data), their values imported from and exported to value XML, and the context of
// related parameters (greater/less relations) that restricts scalar limits.
using System;
using System.Collections.Generic;
using System.Linq;
using Torronix.ApciPlus.Architecture.ValueRecord;

namespace Torronix.ApciPlus.Architecture.Entities
{
    public enum AccessModeType
    {
        Hidden,
        ReadOnly,
        ReadWrite
    }

    public sealed class ParameterId
    {
        public ParameterId(string code) { Code = code; }
        public string Code { get; private set; }
        public override string ToString() { return Code; }
    }

    public interface IParameter
    {
        ParameterId Id { get; }
        string Caption { get; }
        string Description { get; }
        AccessModeType AccessMode { get; }
        IValueRecord Value { get; }
        void ImportValueFromXml(string valueXml);
        string ExportValueToXml();
    }

    /// <summary>A relation between two parameters: the value of <see cref="Greater"/> must not be less than
    /// the value of <see cref="Less"/>.</summary>
    public sealed class Relation
    {
        public Relation(string greater, string less)
        {
            Greater = greater;
            Less = less;
        }

        public string Greater { get; private set; }
        public string Less { get; private set; }
    }

    /// <summary>The parameters being edited together with the parameters they relate to.</summary>
    public class ParameterContext
    {
        private readonly List<IParameter> parameters;

        public ParameterContext(IEnumerable<IParameter> nonRelatedParameters, IEnumerable<IParameter> relatedParameters, IList<Relation> relations)
        {
            parameters = (nonRelatedParameters ?? Enumerable.Empty<IParameter>())
                .Concat(relatedParameters ?? Enumerable.Empty<IParameter>())
                .Where(p => p != null)
                .ToList();
            Relations = relations ?? new List<Relation>();
        }

        public IList<Relation> Relations { get; private set; }

        internal IParameter Find(string code)
        {
            return parameters.FirstOrDefault(p => p.Id != null && p.Id.Code == code);
        }
    }

    /// <summary>The common part of TEA2 and TEA2+ parameters.</summary>
    public abstract class ParameterBase : IParameter
    {
        private RecordBase value;

        public ParameterId Id { get; internal set; }
        public string Caption { get; internal set; }
        public string Description { get; internal set; }
        public AccessModeType AccessMode { get; internal set; }
        public IValueRecord Value { get { return value; } }

        internal abstract string ValueRootName { get; }

        internal void SetRecord(RecordBase record)
        {
            value = record;
            record.SetOwner(this);
        }

        /// <summary>Reads the parameter value from value XML; an empty value element leaves the parameter without a value.</summary>
        public void ImportValueFromXml(string valueXml)
        {
            ParameterXml.ImportValue(this, value, valueXml);
        }

        public string ExportValueToXml()
        {
            return ParameterXml.ExportValue(this, value);
        }
    }
}

namespace Torronix.ApciPlus.Tea2
{
    using Torronix.ApciPlus.Architecture.Entities;

    public class Tea2Parameter : ParameterBase
    {
        internal override string ValueRootName { get { return "Tea2ParameterValue"; } }

        public static Tea2Parameter CreateFromXmlDefinition(string metadataXml, string globalDataXml)
        {
            var parameter = new Tea2Parameter();
            ParameterXml.ReadDefinition(parameter, metadataXml, globalDataXml, "Tea2ParameterMetadata", "Tea2GlobalData");
            return parameter;
        }
    }
}

namespace Torronix.ApciPlus.Tea2Plus.Entities
{
    using System.Collections.Generic;
    using Torronix.ApciPlus.Architecture.Entities;

    [Flags]
    public enum PresentationFlags
    {
        None = 0,
        EcuView = 1,
        ReadWrite = 2
    }

    public class DiagnosticObjectGroup
    {
        public DiagnosticObjectGroup(string id, string type, string caption)
        {
            Id = id;
            Type = type;
            Caption = caption;
        }

        public string Id { get; private set; }
        public string Type { get; private set; }
        public string Caption { get; private set; }
    }

    public class Tea2PlusParameter : ParameterBase
    {
        public Tea2PlusParameter()
        {
            DiagnosticObjectGroups = new List<DiagnosticObjectGroup>();
        }

        public PresentationFlags PresentationFlags { get; internal set; }

        public IList<DiagnosticObjectGroup> DiagnosticObjectGroups { get; private set; }

        internal override string ValueRootName { get { return "Tea2PlusParameterValue"; } }

        public static Tea2PlusParameter CreateFromXmlDefinition(string metadataXml, string globalDataXml)
        {
            var parameter = new Tea2PlusParameter();
            ParameterXml.ReadDefinition(parameter, metadataXml, globalDataXml, "Tea2PlusParameterMetadata", "Tea2PlusGlobalData");
            return parameter;
        }
    }
}
