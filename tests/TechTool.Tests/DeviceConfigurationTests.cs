using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using SeldeVan.Baf.Utility.Utilities;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Domain;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Proxy;
using Xunit;

namespace TechTool.Tests
{
    public class DeviceConfigurationTests
    {
        // The feed URL of SeldeVan.TechTool.AdapterHandler.dll.config.
        private const string FeedUrl = "http://127.0.0.1:18841/TechToolInstallation/Releases/2.7/Feeds/DeviceConfiguration/DeviceConfigurations/DeviceconfigurationFeed.xml";
        private const string FilesUrl = "http://127.0.0.1:18841/files/";

        private static readonly string ForVersion27 = "<AdapterConfigurations><AdapterConfiguration Driver=\"drv27\" /></AdapterConfigurations>";
        private static readonly string ForDefault = "<AdapterConfigurations><AdapterConfiguration Driver=\"default\" /></AdapterConfigurations>";
        private static readonly string ForVersion28 = "<AdapterConfigurations><AdapterConfiguration Driver=\"drv28\" /></AdapterConfigurations>";

        [Fact]
        public void Validate_DownloadsTheItemForTheToolVersion_AndRestoresATamperedFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "TechToolTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var listener = Serve();
            try
            {
                var handler = new DeviceConfigurationHandler(
                    new DeviceConfigurationFeed(new FeedReader()),
                    new FeedDownloader(new CheckSumHandler()),
                    new DeviceConfigurationMetaDataHandler(),
                    "2.7.10.3");

                handler.ValidateDeviceConfiguration(folder);

                // The newest item not above 2.7.10 (2.7.0; 2.8.0 is newer, Default is the fallback).
                string file = Path.Combine(folder, "DevicesConfiguration.xml");
                Assert.Equal(ForVersion27, File.ReadAllText(file));
                var info = XDocument.Load(Path.Combine(folder, "DevicesConfigInfo.xml")).Root;
                Assert.Equal(Crc(ForVersion27), (string)info.Element("CheckSum"));
                Assert.Equal("2.7.10", (string)info.Element("TechToolVersion"));

                // Checked within the day, same version: a file whose checksum no longer matches is downloaded again.
                File.WriteAllText(file, ForDefault);
                handler.ValidateDeviceConfiguration(folder);
                Assert.Equal(ForVersion27, File.ReadAllText(file));
            }
            finally
            {
                listener.Close();
                Directory.Delete(folder, true);
            }
        }

        private static string Crc(string text)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            string crc = new CheckSumHandler().GetChecksum(file);
            File.Delete(file);
            return crc;
        }

        private static string Item(string version, string name, string content)
        {
            return string.Format(
                "<item TechToolVersion=\"{0}\" CheckSum=\"{1}\"><title>{2}</title><link>{3}{2}</link></item>",
                version, Crc(content), name, FilesUrl);
        }

        private static HttpListener Serve()
        {
            string feed = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>Device configurations</title><link>" + FilesUrl + "</link><description>d</description>"
                + Item("Default", "default.xml", ForDefault)
                + Item("2.7.0", "v27.xml", ForVersion27)
                + Item("2.8.0", "v28.xml", ForVersion28)
                + "</channel></rss>";
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18841/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    string path = context.Request.Url.AbsolutePath;
                    string body = path.EndsWith("DeviceconfigurationFeed.xml") ? feed
                        : path.EndsWith("v27.xml") ? ForVersion27
                        : path.EndsWith("v28.xml") ? ForVersion28
                        : path.EndsWith("default.xml") ? ForDefault : null;
                    context.Response.StatusCode = body == null ? 404 : 200;
                    byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
