// 082 product history: the AutoMapper profiles (operation steps and stored parameter records to the UI's domain) and
// the import facade's rules; a product history file is importable by its manifest's format version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Ui.Common;
using SeldeVan.Waf.ProductHistory.Ui.Configuration;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.OperationSteps;
using SeldeVan.Waf.ProductHistory.Ui.Importing;
using Xunit;
using Services = SeldeVan.Waf.ProductHistory.Services;
using CVR = SeldeVan.Waf.Common.ValueRecord;

namespace ProductHistory.Tests
{
    public class ProductHistoryTests
    {
        [Theory]
        [InlineData(typeof(Services.ParameterProgramming), "", "", typeof(ParameterReadoutOperationStepInformation))]
        [InlineData(typeof(Services.ParameterProgramming), "12", "", typeof(ParameterProgrammingOperationStepInformation))]
        [InlineData(typeof(Services.MeasuredValue), "", "", typeof(MeasuredValueOperationStepInformation))]
        [InlineData(typeof(Services.MeasuredValue), "", "X12:4", typeof(ElectricalTestOperationStepInformation))]
        [InlineData(typeof(Services.Routine), "", "", typeof(RoutineOperationStepInformation))]
        public void OperationStepIsMappedToTheStepInformationOfItsKind(Type stepType, string valueAfter, string probePointRed, Type expected)
        {
            var step = (Services.OperationStep)Activator.CreateInstance(stepType);
            step.Name = "STEP_1";
            var programming = step as Services.ParameterProgramming;
            if (programming != null)
            {
                programming.ValueAfter = valueAfter;
            }
            var measured = step as Services.MeasuredValue;
            if (measured != null)
            {
                measured.ProbePointRed = probePointRed;
            }

            var information = AutoMapperConfiguration.Mapper.Map<Services.OperationStep, OperationStepInformation>(step);

            Assert.IsType(expected, information);
        }

        [Fact]
        public void StoredParameterRecordsBecomeItemsWithTheClientsValueRecords()
        {
            var items = DomainConversions.ConvertStoredParameterItemRecords(new List<Services.StoredParameterItemRecord>
            {
                new Services.StoredParameterItemRecord { DoId = "P1", Name = "Speed limit", Value = new Services.ScalarRecord { Value = 89.5m, Unit = "km/h" } },
                new Services.StoredParameterItemRecord { DoId = "P2", Name = "Name", Value = new Services.StringRecord() }
            });

            Assert.Equal(new[] { "P1", "P2" }, items.Select(i => i.DoId));
            var scalar = Assert.IsType<CVR.ScalarRecord>(items[0].ValueRecord);
            Assert.Equal("km/h", scalar.Unit);
            Assert.IsType<CVR.StringRecord>(items[1].ValueRecord);
        }

        [Fact]
        public void ImportOfAMissingOrUnknownFileIsAnErrorOfItsKind()
        {
            // The "ProductHistoryUi" container also names the WPF dialogs, so it does not configure under Mono; the
            // facade is built here as the container builds it, over the replay data importer.
            var facade = new FileImportersFacade(new IFileImporter[] { new ReplayDataFileImporter() }, new SeldeVan.Waf.ProductHistory.Ui.Common.Util.BusinessTaskLogger());

            var missing = facade.Import(new[] { Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip") }).Single();
            Assert.True(missing.HasError);
            Assert.Equal(ErrorCategories.MissingFileError, missing.ErrorCategories);

            var unknown = Path.GetTempFileName();
            try
            {
                File.WriteAllText(unknown, "not a product history file");
                var result = facade.Import(new[] { unknown }).Single();
                Assert.True(result.HasError);
                Assert.Equal(ErrorCategories.InputFileError, result.ErrorCategories);
            }
            finally
            {
                File.Delete(unknown);
            }
        }

        [Fact]
        public void ProductHistoryFileIsImportableByItsManifestsFormatVersion()
        {
            string folder = SeldeVan.Waf.Common.Utility.CreateTempFolder();
            try
            {
                Func<string, string> archive = version =>
                {
                    string manifest = Path.Combine(folder, "Manifest.xml");
                    using (var stream = File.Create(manifest))
                    {
                        new SeldeVan.Waf.ProductHistory.Ui.Exporting.ProductHistoryManifest { FileFormatVersion = version, ProductIdentification = new ProductIdentification { Vin = "VIN1" } }.Save(stream);
                    }

                    string file = Path.Combine(folder, version + ".zip");
                    SeldeVan.Waf.Common.Utility.CreateArchive(file, new[] { manifest });
                    return file;
                };

                var importer = new ProductHistoryImporter(null, null, null);
                Assert.True(importer.CanImport(archive("1.3")));
                Assert.False(importer.CanImport(archive("2.0")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
