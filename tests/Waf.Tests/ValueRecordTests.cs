using SeldeVan.Waf.Common.ValueRecord;
using SeldeVan.Waf.Common.ValueRecord.Conversion;
using Xunit;

namespace Waf.Tests
{
    public class ValueRecordTests
    {
        [Fact]
        public void EnumRecordSurvivesTheTripToXmlAndBack()
        {
            var record = new EnumRecord("Engine running", 4711, "RUN", 2, 0);

            var xml = ValueRecordConverter.ToXml(record);

            Assert.StartsWith("<Value ", xml);
            Assert.Equal(record, ValueRecordConverter.FromXml(xml));
        }

        [Fact]
        public void Tea2ScalarParameterBecomesScalarRecordWithItsDimension()
        {
            const string xml = "<Parameter schemaVersion=\"1.0\" xmlns=\"http://esw.torronix.com/tea2parametervalue/1_0\">"
                               + "<Value><Scalar><Value unit=\"km/h\" unitGlobalDataRef=\"U7\" physicalDimensionDataRef=\"12\">88.5</Value></Scalar></Value></Parameter>";

            var record = Assert.IsType<ScalarRecord>(ValueRecordConverter.FromXml(xml));

            Assert.Equal(88.5m, record.Value);
            Assert.Equal(12, record.PhysicalDimensionDataRef);
            Assert.Equal("88.5 km/h", record.ToString());
        }

        [Fact]
        public void Tea2PlusParameterOfAnotherSchemaVersionIsRefused()
        {
            const string xml = "<Parameter schemaVersion=\"2.0\" xmlns=\"http://esw.torronix.com/parametervalue/2_1\">"
                               + "<Value><String xmlns=\"http://esw.torronix.com/value/1_0\">x</String></Value></Parameter>";

            Assert.Throws<ValueRecordConversionException>(() => ValueRecordConverter.FromXml(xml));
        }

        [Fact]
        public void UnknownXmlIsKeptRawAndPlainTextBecomesAString()
        {
            var raw = ValueRecordConverter.FromXml("<Other><Thing>1</Thing></Other>");
            Assert.Equal("<Thing>1</Thing>", ValueRecordConverter.ToXml(raw));

            Assert.Equal(new StringRecord("12 km"), ValueRecordConverter.FromXml("12 km"));
        }

        [Fact]
        public void ValueOrParameterWithoutAnItemReadsAsNullRecord()
        {
            Assert.Equal(new NullRecord(), ValueRecordConverter.FromXml("<Value xmlns=\"http://esw.torronix.com/value/1_0\" />"));
            Assert.Equal(new NullRecord(), ValueRecordConverter.FromXml("<Parameter schemaVersion=\"1.0\" xmlns=\"http://esw.torronix.com/tea2parametervalue/1_0\" />"));
        }
    }
}
