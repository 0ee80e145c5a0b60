using System;
using System.IO;
using System.IO.Compression;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using log4net;
using SeldeVan.Teltetec.ProductProfileValidater;
using SeldeVan.Teltetec.ProductProfileValidater.FileHandler;
using Xunit;

namespace Installer.Tests
{
    /// <summary>
    /// 039: product profile download from the feed (its FeedURL setting pointed at 127.0.0.1) and its CRC-32 check.
    /// </summary>
    public class ProductProfileTests : IDisposable
    {
        private static readonly string[] ProfileFiles =
        {
            "ChassisSeriesModels.xml", "Companies.xml", "CompaniesChassisSeries.xml", "CompanyElectricalArchitectures.xml",
            "CompanyModelGroups.xml", "CompanyProductsClass.xml", "CompanyProductTypes.xml", "FreezeFrameMappings.xml",
            "FreezeFrames.xml", "ParameterMatches.xml", "ProductIdFilters.xml", "ProductProfiles.xml", "SalesCodes.xml",
            "Variants.xml", "VdaVariants.xml"
        };

        // CRC-32 of "123456789" is CBF43926; the checksum is the CRCs of the listed files one after the other.
        private static readonly string CheckSum = string.Concat(Enumerable.Repeat("cbf43926", ProfileFiles.Length));

        private readonly string directory = Path.Combine(Path.GetTempPath(), "ProductProfileTests_" + Guid.NewGuid().ToString("N"));

        public ProductProfileTests()
        {
            Directory.CreateDirectory(directory);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        private static byte[] ProfileZip()
        {
            using (var memory = new MemoryStream())
            {
                using (var zip = new ZipArchive(memory, ZipArchiveMode.Create))
                {
                    foreach (string file in ProfileFiles)
                    {
                        using (var writer = new StreamWriter(zip.CreateEntry(file).Open()))
                        {
                            writer.Write("123456789");
                        }
                    }
                }
                return memory.ToArray();
            }
        }

        private static string Feed(string baseUrl)
        {
            Func<string, string, string, XElement> item = (version, checkSum, file) =>
                new XElement("item", new XAttribute("TechToolVersion", version), new XAttribute("CheckSum", checkSum),
                    new XElement("title", "Product profile " + version), new XElement("link", baseUrl + file));
            return new XElement("rss", new XAttribute("version", "2.0"),
                new XElement("channel", new XElement("title", "Product profiles"), new XElement("link", baseUrl),
                    new XElement("description", "Product profiles"),
                    item("2.6.0", "old", "old.zip"),
                    item("2.7.0", CheckSum, "ProductProfile.zip"),
                    item("2.8.0", "new", "new.zip"),
                    item("Default", "default", "default.zip"))).ToString();
        }

        private static void PointFeedSettingAt(string url)
        {
            var settingsType = typeof(ProductProfileFactory).Assembly.GetType("SeldeVan.Teltetec.ProductProfileValidater.Properties.Settings");
            var settings = (SettingsBase)settingsType.GetProperty("Default").GetValue(null);
            settings["FeedURL"] = url;
        }

        private void ValidateAgainstFeed(string techToolVersion)
        {
            const string baseUrl = "http://127.0.0.1:18795/ProductProfile/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(baseUrl);
                listener.Start();
                PointFeedSettingAt(baseUrl + "ProductProfileFeed.xml");
                var server = new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext context;
                        try { context = listener.GetContext(); } catch (Exception) { return; }
                        string name = context.Request.Url.Segments.Last();
                        byte[] body = name == "ProductProfileFeed.xml" ? Encoding.UTF8.GetBytes(Feed(baseUrl)) : ProfileZip();
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }) { IsBackground = true };
                server.Start();

                ProductProfileFactory.InitProductProfileHandler(LogManager.GetLogger(typeof(ProductProfileTests)))
                    .ValidateProductProfile(directory, techToolVersion);

                listener.Stop();
            }
        }

        [Fact]
        public void ProfileForTheInstalledVersionIsDownloadedUnpackedAndRecorded()
        {
            ValidateAgainstFeed("2.7.3.1");

            Assert.True(File.Exists(Path.Combine(directory, "Companies.xml")));
            Assert.False(File.Exists(Path.Combine(directory, "ProductProfile.zip")));
            var info = XDocument.Load(Path.Combine(directory, "ProductProfileConfigInfo.xml"));
            Assert.Equal(CheckSum, info.Root.Element("CheckSum").Value);
        }

        [Fact]
        public void ProfileFilesFromAnEarlierInstallAreReplaced()
        {
            foreach (string file in ProfileFiles)
            {
                File.WriteAllText(Path.Combine(directory, file), "earlier");
            }

            ValidateAgainstFeed("2.7.3.1");

            Assert.Equal("123456789", File.ReadAllText(Path.Combine(directory, "Companies.xml")));
            var info = XDocument.Load(Path.Combine(directory, "ProductProfileConfigInfo.xml"));
            Assert.Equal(CheckSum, info.Root.Element("CheckSum").Value);
        }

        [Fact]
        public void ProfileThatFailsTheChecksumIsNotRecorded()
        {
            // The 2.8.0 item's CheckSum attribute does not match the files of the zip served for it.
            ValidateAgainstFeed("2.8.0.1");

            Assert.True(File.Exists(Path.Combine(directory, "Companies.xml")));
            Assert.False(File.Exists(Path.Combine(directory, "ProductProfileConfigInfo.xml")));
        }

        [Fact]
        public void ChangedProfileFileFailsTheChecksum()
        {
            foreach (string file in ProfileFiles)
            {
                File.WriteAllText(Path.Combine(directory, file), "123456789");
            }
            var checkSumHandler = new CheckSumHandler();
            Assert.True(checkSumHandler.ValidateChecksum(directory, CheckSum));

            File.WriteAllText(Path.Combine(directory, "Variants.xml"), "123456780");

            Assert.False(checkSumHandler.ValidateChecksum(directory, CheckSum));
        }
    }
}
