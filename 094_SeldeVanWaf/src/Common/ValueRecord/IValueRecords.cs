/*
 * The interfaces of the value records: a value read from or written to a product, identified by a Guid.
 */
using System;

namespace SeldeVan.Waf.Common.ValueRecord
{
    public interface IValueRecord
    {
        Guid Id { get; set; }
    }

    public interface INullRecord : IValueRecord
    {
    }

    public interface IStringRecord : IValueRecord
    {
        string Value { get; }
    }

    public interface IBooleanRecord : IValueRecord
    {
        bool Value { get; }
    }

    public interface IEnumRecord : IValueRecord
    {
        string Caption { get; }

        long CaptionRef { get; }

        string Identifier { get; }

        long Value { get; }

        long EnumValueCode { get; }
    }

    public interface IScalarRecord : IValueRecord
    {
        string Unit { get; }

        string UnitGlobalDataRef { get; }

        long PhysicalDimensionDataRef { get; }

        decimal Value { get; }
    }

    public interface IRawXmlRecord : IValueRecord
    {
        string RawXml { get; }
    }
}
