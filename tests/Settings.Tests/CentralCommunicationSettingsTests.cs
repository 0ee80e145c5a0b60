using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Models;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Resources;
using Xunit;

namespace Settings.Tests
{
    public class CentralCommunicationSettingsTests
    {
        private static T Create<T>(string typeName)
        {
            // The models are internal to the settings module; the settings host creates its types by name too.
            var type = typeof(IDownloadPhonebookModel).Assembly.GetType(typeName, true);
            return (T)Activator.CreateInstance(type, true);
        }

        [Fact]
        public void ApplyAndCancelGoThroughTheModel()
        {
            var model = Create<ICentralCommunicationSettingsModel>("SeldeVan.Waf.Settings.CentralCommunicationSettings.Models.CentralCommunicationSettingsModel");

            Assert.True(model.ApplyChanges());
            model.Cancel();
        }

        [Fact]
        public void PhonebookDownloadWithoutTheCentralServiceEndsAsLoadFailure()
        {
            // No binding configuration in this process: the dial-up manager fails before any RAS call, and the
            // download reports the failure instead of success.
            var model = Create<IDownloadPhonebookModel>("SeldeVan.Waf.Settings.CentralCommunicationSettings.Models.DownloadPhonebookModel");
            var succeeded = false;
            model.DownloadSuccessful += (s, e) => succeeded = true;

            model.Download();

            var watch = Stopwatch.StartNew();
            while (!model.IsDownloadFinished && watch.Elapsed < TimeSpan.FromSeconds(30)) Thread.Sleep(50);
            Assert.True(model.IsDownloadFinished);
            Assert.False(model.IsDownloadSuccessful);
            Assert.False(succeeded);
            Assert.Equal(Texts.msgDownloadProgress99, model.Message);
            Assert.Equal("Load failure...", model.Message);
        }
    }
}
